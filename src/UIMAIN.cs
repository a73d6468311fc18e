/*
 * Open instantiates the UI/UIMAIN prefab under the main canvas; Awake wraps the panels in proxies,
 * Start opens them and subscribes to MoneyFly, Update ticks the top panel, and OnDestroy closes
 * both and unsubscribes. Coin refreshes go out as a factory coin change message.
 */
using UnityEngine;

/// <summary>
/// 主界面: the main HUD, built from its prefab layout under the canvas; it owns the bottom and top
/// panel proxies.
/// </summary>
public class UIMAIN : SingletonMonoBehavior<UIMAIN>
{
    private BottomPanelProxy bottomPanelProxy;

    private TopPanelProxy topPanelProxy;

    // 打开主界面
    public static void Open()
    {
        var go = Object.Instantiate(Resources.Load<GameObject>("UI/UIMAIN"), UIManager.Instance.canvasMain.transform, false);
        go.name = "UIMAIN";
    }

    protected override void Awake()
    {
        base.Awake();
        // BottomPanel and TopPanel must be direct children; Find gives null otherwise and reading
        // .gameObject throws.
        bottomPanelProxy = new BottomPanelProxy(transform.Find("BottomPanel").gameObject);
        topPanelProxy = new TopPanelProxy(transform.Find("TopPanel").gameObject);
    }

    private void Start()
    {
        bottomPanelProxy.OnOpen();
        topPanelProxy.OnOpen();
        MsgManager.Instance.RegisterMsg(EventKey.MoneyFly, OnMoneyFly);
    }

    private void Update()
    {
        topPanelProxy.Update();
    }

    private void OnDestroy()
    {
        bottomPanelProxy.OnClose();
        topPanelProxy.OnClose();
        MsgManager.Instance.UnregisterMsg(EventKey.MoneyFly, OnMoneyFly);
    }

    // 当前工厂金币增加
    private void OnMoneyFly(object[] objs)
    {
        // The message arguments are not read; it always asks for a refresh with the fly flag set.
        OnCoinRefresh(0f, true);
    }

    // 金币刷新
    public static void OnCoinRefresh(float coin, bool isFly)
    {
        MsgManager.Instance.SendMsg((int) EventEnum.EventFactoryCoinChange, coin, isFly);
    }

    // 刷新世界按钮
    public void CheckButtonVisual()
    {
        MsgManager.Instance.SendMsg((int) EventEnum.EventWorldChange);
    }
}
