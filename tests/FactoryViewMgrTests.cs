using System.Collections.Generic;
using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FactoryViewMgrTests
{
    [Fact]
    public void FindsViewsAndRoutesFactoryMessages()
    {
        Game.Start();
        FactoryViewMgr mgr = FactoryViewMgr.Instance;
        mgr.Clear();
        mgr.Init();
        Transform factory = GameObject.Find("Factory").transform;
        for (int i = 0; i < factory.childCount; i++)
            Assert.False(factory.GetChild(i).gameObject.activeSelf);
        FactoryView view = mgr.GetFactoryView();
        Assert.True(view.gameObject.activeSelf);
        Assert.Equal(FactoryMgr.Instance.CurFactoryID, view.FactoryID);

        int payComplete = 0;
        List<object> cleaned = new List<object>();
        BroadcastCallBack onPay = _ => payComplete++;
        BroadcastCallBack onClean = objs => cleaned.Add(objs[0]);
        MsgManager.Instance.RegisterMsg(FactoryMsgDefine.PayComplete, onPay);
        MsgManager.Instance.RegisterMsg(FactoryMsgDefine.CleanProduct, onClean);

        // A pay-out on floor 2 adds the money and rolls the gold up from that floor.
        double gold = CurrencyMgr.Instance.Gold;
        MsgManager.Instance.SendMsg(FactoryMsgDefine.TryGetMoney, null, 2, 50, view.fvInfo);
        Assert.Equal(gold + 50, CurrencyMgr.Instance.Gold);
        GameObject award = UIManager.Instance.Get(FactoryText.GO_GoldAwardAnimation);
        Assert.True(award.activeSelf);
        Assert.True((view.FloorView[1].GoldStartTrans.position - award.transform.position).magnitude < 0.01f);
        Assert.Equal("+50", award.GetComponentInChildren<Text>().text);
        Assert.Equal(1, payComplete);

        // A product reaching floor 1 pays.
        FloorView floor = view.FloorView[0];
        object[] move = { "P1", 0, new ProductInfo { Gain = 7 }, null, 1, view.FactoryID };
        MsgManager.Instance.SendMsg(FactoryMsgDefine.ProductMoveComplete, move);
        Assert.Equal(new object[] { "P1" }, cleaned);
        Assert.Equal("+7", UIManager.Instance.Get(FactoryText.GO_CoinAnimator).GetComponentInChildren<Text>().text);
        Assert.Empty(floor.NextProductList);

        // A coin change refreshes the rows only for the factory on screen.
        Text txtLevel = floor.transform.Find("FloorUI/txtLevel").GetComponent<Text>();
        string shown = txtLevel.text;
        floor.FloorInfo.Level++;
        MsgManager.Instance.SendMsg(FactoryMsgDefine.FactoryCoinChange, view.FactoryID + 1);
        Assert.Equal(shown, txtLevel.text);
        MsgManager.Instance.SendMsg(FactoryMsgDefine.FactoryCoinChange, view.FactoryID);
        Assert.NotEqual(shown, txtLevel.text);
        floor.FloorInfo.Level--;

        MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.PayComplete, onPay);
        MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.CleanProduct, onClean);
        mgr.Clear();
        mgr.Init();
        EngineLoop.Step(60);
    }
}
