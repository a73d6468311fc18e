using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FactoryNavigationTests
{
    private static GameObject Button(string name) => Hud.Go("BottomPanel").transform.Find(name).gameObject;

    // Through its row: the shown factory's last floor is bought, its countdown ends, and it is upgraded to the top.
    private static void MaxLastFloor(int id)
    {
        DataManager.Instance.Coin = 1e16;
        GameObject.Find($"Factory/{id}/Floor5/FloorUI/btnReset").GetComponent<Button>().onClick.Invoke();
        FactoryMgr.Instance.FactoryDic[id].GetFloorInfo(4).UnlockTime -= 100;
        EngineLoop.Step(1);
        for (int i = 0; i < 4; i++)
            GameObject.Find($"Factory/{id}/Floor5/FloorUI/btnUpgrade").GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void WorldButtonsGoToTheNextFactoryAndBackAndTheRowsFollow()
    {
        Game.Start();
        FactoryInfo first = FactoryMgr.Instance.FactoryDic[1001], second = FactoryMgr.Instance.FactoryDic[1002];
        double coin1 = first.Coin, coin2 = second.Coin;
        Transform player = EntityManager.Instance.Player.transform;

        // The last floor maxed shows the world buttons; the portal moves the player.
        player.position = Global.GetFloorPos(1) + Vector3.up;
        MaxLastFloor(1001);
        Assert.True(Button("BtnNext").activeSelf && Button("BtnPre").activeSelf && Button("BtnPortal").activeSelf);
        Hud.Click("BottomPanel/BtnPortal");
        EngineLoop.Step(70);
        Assert.Equal(Global.GetFloorPos(1), player.position);
        Assert.Equal(Global.GetFloorPos(1), Global.CacheUserData.portalPos);

        // Next: the next factory's view, rows and coins.
        Hud.Click("BottomPanel/BtnNext");
        EngineLoop.Step(30);
        Assert.Equal((1002, false), (FactoryViewMgr.Instance.GetFactoryView().FactoryID, first.Factory.gameObject.activeSelf));
        Assert.Equal(second.Coin.ToCoin(), Hud.Text("BottomPanel/TxtCoin"));
        Assert.False(Button("BtnNext").activeSelf);

        // Its rows: the new-floor button buys the next locked floors, which play their unlock.
        Transform floor3 = second.Factory.transform.Find("Floor3");
        DataManager.Instance.Coin = 1e16;
        Hud.Click("TopPanel/BtnNewFloor");
        Hud.Click("TopPanel/BtnNewFloor");
        EngineLoop.Step(10);
        Assert.True(floor3.localScale.x < 1);
        Assert.Equal("16.9K", floor3.Find("FloorUI/txtCost").GetComponent<Text>().text);
        EngineLoop.Step(60);
        Assert.Equal(Vector3.one, floor3.localScale);
        MaxLastFloor(1002);
        Assert.True(Button("BtnNext").activeSelf && Button("BtnPre").activeSelf);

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
