using UnityEngine;
using Xunit;

public class BottomHudTests
{
    [Fact]
    public void CollectPromptsWithTooFewKeysElseSpendsThemAndUnlocksTheFloor()
    {
        Game.Start();
        PlayerEntity player = EntityManager.Instance.Player;
        player.currFloor = 0;
        player.keyNum = 0;
        Assert.Contains("Not enough keys", Hud.Log(() => Hud.Click("BottomPanel/BtnCollect")));
        Assert.Equal(0, player.keyNum);

        player.keyNum = 3;
        Hud.Click("BottomPanel/BtnCollect");
        Assert.Equal(2, player.keyNum);
        EngineLoop.Step(2);
        Assert.Equal(1, player.currFloor);
        player.currFloor = 0;
        player.keyNum = 0;
    }

    [Fact]
    public void CoinTextFollowsTheFactoryCoinsAndARiseFliesTheDifference()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        double coin = factory.Coin;
        factory.Coin = 1000;
        UIMAIN.OnCoinRefresh(0f, false);
        factory.Coin = 1500;
        Assert.Contains("Fly RM_Coin 500 ", Hud.Log(() => UIMAIN.OnCoinRefresh(0f, false)));
        Assert.Equal("1.5K", Hud.Text("BottomPanel/TxtCoin"));
        factory.Coin = 200;
        Assert.DoesNotContain("Fly", Hud.Log(() => UIMAIN.OnCoinRefresh(0f, false)));
        Assert.Equal("200", Hud.Text("BottomPanel/TxtCoin"));
        factory.Coin = coin;
        UIMAIN.OnCoinRefresh(0f, false);
    }
}
