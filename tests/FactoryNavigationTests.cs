using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FactoryNavigationTests
{
    private static GameObject Button(string name) => Hud.Go("BottomPanel").transform.Find(name).gameObject;

    [Fact]
    public void BuildingTheFloorsShowsTheWorldButtonsToTheNextFactoryAndBack()
    {
        Game.Start();
        FactoryInfo first = FactoryMgr.Instance.FactoryDic[1001], second = FactoryMgr.Instance.FactoryDic[1002];
        double coin1 = first.Coin, coin2 = second.Coin;
        Transform player = EntityManager.Instance.Player.transform;
        player.position = Global.GetFloorPos(1) + Vector3.up;

        // From empty coins each floor is bought with the coins its factory earns, and built when its
        // countdown is over (its unlock stamp set back, as if the wall clock ran on).
        first.Coin = 0;
        for (int i = 1; i < 5; i++)
        {
            FloorInfo floor = first.GetFloorInfo(i);
            while (first.Coin < floor.GetUnlockCost())
                EngineLoop.Step(60);
            Hud.Click("TopPanel/BtnNewFloor");
            Assert.Equal(FloorState.Unlocking, floor.State);
            Assert.False(Button("BtnNext").activeSelf);
            floor.UnlockTime -= 60;
            EngineLoop.Step(1);
        }

        // The last floor built shows the world buttons; the portal moves the player.
        Assert.True(Button("BtnNext").activeSelf && Button("BtnPre").activeSelf && Button("BtnPortal").activeSelf);
        Hud.Click("BottomPanel/BtnPortal");
        EngineLoop.Step(70);
        Assert.Equal(Global.GetFloorPos(1), player.position);
        Assert.Equal(Global.GetFloorPos(1), Global.CacheUserData.portalPos);

        // Next: the next factory's view, rows and coins, with the way back.
        Hud.Click("BottomPanel/BtnNext");
        EngineLoop.Step(30);
        Assert.Equal((1002, false), (FactoryViewMgr.Instance.GetFactoryView().FactoryID, first.Factory.gameObject.activeSelf));
        Assert.Equal(second.Coin.ToCoin(), Hud.Text("BottomPanel/TxtCoin"));
        Assert.True(Button("BtnPre").activeSelf);

        // Its rows: the new-floor button buys its next locked floor with its coins, which plays its unlock.
        Transform floor2 = second.Factory.transform.Find("Floor2");
        while (second.Coin < second.GetFloorInfo(1).GetUnlockCost())
            EngineLoop.Step(60);
        Hud.Click("TopPanel/BtnNewFloor");
        EngineLoop.Step(10);
        Assert.True(floor2.localScale.x < 1);
        Assert.Equal("1.3K", floor2.Find("FloorUI/txtCost").GetComponent<Text>().text);
        EngineLoop.Step(60);
        Assert.Equal(Vector3.one, floor2.localScale);

        // No factory follows the last one; back goes to the first one, which stays.
        Hud.Click("BottomPanel/BtnNext");
        Assert.Equal(1002, FactoryMgr.Instance.CurFactoryID);
        Hud.Click("BottomPanel/BtnPre");
        EngineLoop.Step(30);
        Assert.Equal((1001, 1001, false), (FactoryMgr.Instance.CurFactoryID, FactoryViewMgr.Instance.GetFactoryView().FactoryID, second.Factory.gameObject.activeSelf));
        Assert.Equal(first.Coin.ToCoin(), Hud.Text("BottomPanel/TxtCoin"));

        foreach (FactoryInfo factory in new[] { first, second })
            factory.FloorInfoList.ForEach(floor => floor.Init());
        (first.Coin, second.Coin) = (coin1, coin2);
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
        MsgManager.Instance.SendMsg(FactoryMsgDefine.RefreshFloorView);
        UIMAIN.Instance.CheckButtonVisual();
    }
}
