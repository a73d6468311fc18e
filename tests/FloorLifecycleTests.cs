using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FloorLifecycleTests
{
    [Fact]
    public void AnimalsRideAndPayAndTheCoinsBuyTheNextFloor()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        FloorInfo second = factory.GetFloorInfo(1), last = factory.GetFloorInfo(4);
        Text txtCoin = GameObject.Find("UIMAIN/BottomPanel/TxtCoin").GetComponent<Text>();
        double income = FactoryMgr.Instance.FactoriesPerSecondIncome;

        // From empty coins (other tests leave theirs), frames until an animal has ridden and paid.
        double saved = factory.Coin, coin = factory.Coin = 0;
        int frames = 0;
        while (factory.Coin <= coin && frames++ < 1200)
            EngineLoop.Step(1);
        Assert.True(factory.Coin > coin);
        Assert.True(GameObject.Find("Dog(Clone)").activeSelf);
        Assert.Equal(factory.Coin.ToCoin(), txtCoin.text);

        // Too few coins: the last floor's row refuses and the coins stay.
        coin = factory.Coin;
        GameObject.Find("Factory/1001/Floor5/FloorUI/btnReset").GetComponent<Button>().onClick.Invoke();
        Assert.Equal((FloorState.Lock, coin), (last.State, factory.Coin));

        // The second floor's row buys it for its cost, and the income per second follows.
        double cost = second.GetUnlockCost();
        GameObject.Find("Factory/1001/Floor2/FloorUI/btnReset").GetComponent<Button>().onClick.Invoke();
        Assert.Equal((FloorState.Unlocking, coin - cost), (second.State, factory.Coin));
        Assert.Equal(factory.Coin.ToCoin(), txtCoin.text);
        Assert.True(FactoryMgr.Instance.FactoriesPerSecondIncome > income);

        // A floor unlocked by ad: built, its first step a hundredth along at Lv.1, its next upgrade
        // paid by the ad, the one after by coins.
        second.Init();
        factory.Coin = 0;
        Assert.True(second.TryUnlock(true, true));
        second.UnlockTime -= 100;
        EngineLoop.Step(1);
        Assert.Equal(0.01f, second.GetStepProgress(), 4);
        Assert.True(second.TryUpgrade());
        Assert.Equal((2, 0.0), (second.Level, factory.Coin));
        Assert.False(second.TryUpgrade());

        second.Init();
        factory.Coin = saved;
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
    }
}
