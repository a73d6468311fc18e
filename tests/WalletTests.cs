/*
 * Adds and removes gold and diamonds, checking that the first floor's level label redraws and that
 * three message keys hear each new total. Init afterwards keeps both balances, which are then put
 * back to their starting values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WalletTests
{
    [Fact]
    public void GoldAndDiamondsSurviveInitAndEachChangeReachesTheGamesListeners()
    {
        Game.Start();
        CurrencyMgr wallet = CurrencyMgr.Instance;
        double gold = wallet.Gold, diamond = wallet.Diamond;
        // The floor rows refresh on MoneyMsgDefine's keys; the top panel and the upgrades window
        // listen under these.
        object[] keys = { "Msg/GoldChange", (int)EventEnum.EventGoldenChange, (int)EventEnum.EventDiamondChange };
        List<object> heard = new List<object>();
        BroadcastCallBack onChange = objs => heard.Add(objs[0]);
        foreach (object key in keys) MsgManager.Instance.RegisterMsg(key, onChange);
        Text level = GameObject.Find("Factory/1001/Floor1/FloorUI/txtLevel").GetComponent<Text>();

        // The label is emptied so a non-empty text proves it was redrawn.
        level.text = "";
        wallet.AddCoin(100);
        Assert.NotEqual("", level.text);
        wallet.MinusCoin(40);
        level.text = "";
        wallet.AddDiamond(5);
        Assert.NotEqual("", level.text);
        wallet.MinusDiamond(2);
        wallet.Init();

        foreach (object key in keys) MsgManager.Instance.UnregisterMsg(key, onChange);
        Assert.Equal(gold + 60, wallet.Gold);
        Assert.Equal(diamond + 3, wallet.Diamond);
        // Each gold change is heard twice, once under the string key and once under the gold
        // event, and each diamond change once; nothing is heard from Init.
        Assert.Equal(new object[] { gold + 100, gold + 100, gold + 60, gold + 60, diamond + 5, diamond + 3 }, heard);
        wallet.Gold = gold;
        wallet.Diamond = diamond;
    }
}
