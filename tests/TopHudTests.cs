using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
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
    public void SpinFollowsBoostAdMultipleOpensTimeWarpAndCloseRemovesObservers()
    {
        Game.Start();
        GameObject spin = Hud.Go("TopPanel").transform.Find("BtnSpin").gameObject;
        EngineLoop.Step(10);
        Assert.True(spin.activeSelf);
        FactoryMgr.ConfirmTime = Time.time + 100f;
        EngineLoop.Step(10);
        Assert.False(spin.activeSelf);
        FactoryMgr.ConfirmTime = 0f;
        EngineLoop.Step(10);
        Assert.True(spin.activeSelf);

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
        Assert.Equal(7, Handlers(top));
        MsgManager.Instance.SendMsg("SHOP/STOP_WINDOWS");
        Assert.Equal(0, Handlers(top));
        top.OnOpen();
    }
}
