using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TopHudTests
{
    private static int Handlers(object target)
    {
        var handlers = (IDictionary) typeof(MsgManager).GetField("m_Handlers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MsgManager.Instance);
        return handlers.Values.Cast<List<BroadcastCallBack>>().Sum(list => list.Count(callBack => callBack.Target == target));
    }

    private static bool TimeWarpShown() => UIManager.Instance.HasCache("UI/TimeWarp") && UIManager.Instance.Get("UI/TimeWarp").activeSelf;

    [Fact]
    public void SpinPaysARowAndRunsTheBoostMultipleOpensTimeWarpAndCloseRemovesObservers()
    {
        Game.Start();
        GameObject spin = Hud.Go("TopPanel").transform.Find("BtnSpin").gameObject;
        EngineLoop.Step(10);
        Assert.True(spin.activeSelf);
        double gold = CurrencyMgr.Instance.Gold, diamond = CurrencyMgr.Instance.Diamond;
        Hud.Click("TopPanel/BtnSpin");
        GameObject.Find("GameMain/PopShareSoundTip/BtnWatch").GetComponent<Button>().onClick.Invoke();
        string log = Hud.Log(() => EngineLoop.Step(60));
        Assert.Contains(CurrencyMgr.Instance.Gold - gold + CurrencyMgr.Instance.Diamond - diamond, RefBase.LoadTable<RefSpin>().Select(row => (double)((RefSpin)row).Value));
        // While the boost runs no other spin can be started.
        Assert.False(spin.activeSelf);
        Assert.Contains($"Boost countdown: {FactoryMgr.Instance.GetBoostTime()}s", log);
        log = Hud.Log(() => EngineLoop.Step(FactoryMgr.Instance.GetBoostTime() * 60));
        Assert.Contains("Boost countdown: 1s", log);
        Assert.True(spin.activeSelf);
        CurrencyMgr.Instance.Gold = gold;
        CurrencyMgr.Instance.Diamond = diamond;

        UIManager.Instance.HideObject("UI/TimeWarp");
        TopPanelModel.Instance.timeSpeedInfo = null;
        Hud.Click("TopPanel/BtnMultiple");
        TopPanelModel.Instance.timeSpeedInfo = new TimeSpeedInfo { currLevel = 0 };
        Hud.Click("TopPanel/BtnMultiple");
        Assert.False(TimeWarpShown());
        TopPanelModel.Instance.timeSpeedInfo.currLevel = 1;
        Hud.Click("TopPanel/BtnMultiple");
        Assert.True(TimeWarpShown());
        UIManager.Instance.HideObject("UI/TimeWarp");
        TopPanelModel.Instance.timeSpeedInfo = null;

        TopPanelProxy top = (TopPanelProxy) typeof(UIMAIN).GetField("topPanelProxy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(UIMAIN.Instance);
        Assert.Equal(9, Handlers(top));
        MsgManager.Instance.SendMsg("SHOP/STOP_WINDOWS");
        Assert.Equal(0, Handlers(top));
        top.OnOpen();
    }
}
