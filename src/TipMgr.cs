/*
 * Creates the gift, guide and news tip groups, caps each at one shown tip, and advances every
 * group by one tick per Update call. Clear tears the groups down and unregisters the two message
 * handlers. Update skips null groups, so it does nothing before Init or after Clear.
 */
using UnityEngine;

/// <summary>
/// 全局提示管理器
/// </summary>
public class TipMgr : Singleton<TipMgr> {
    public TipGift tipGift;
    public TipGuide tipGuide;
    public TipNews tipNews;

    public void Init() {
        MonoBehaviour.print(DataMgr.globalData.canSpawnTipGift);
        tipGift = new TipGift();
        tipGift.Init();
        tipGift.maxShowCount = 1;

        tipGuide = new TipGuide();
        tipGuide.Init();
        // Each group shows one tip at a time.
        tipGuide.maxShowCount = 1;

        tipNews = new TipNews();
        tipNews.Init();
        tipNews.maxShowCount = 1;

        InitMsg();
    }

    public void Clear() {
        MonoBehaviour.print("tip clear");
        if (tipGift != null) {
            tipGift.Clear();
            tipGift = null;
        }

        if (tipGuide != null) {
            tipGuide.Clear();
            tipGuide = null;
        }

        if (tipNews != null) {
            tipNews.Clear();
            tipNews = null;
        }

        ClearMsg();
    }

    private void InitMsg() {
        MsgManager.Instance.RegisterMsg(FunctionKey.FloorUpgrade, FloorUpgrade);
        MsgManager.Instance.RegisterMsg(FunctionKey.UpgradeRefresh, UpgradeRefresh);
    }

    private void ClearMsg() {
        // Each unregister passes the same methods that InitMsg registered, pairing every
        // registration with its removal.
        MsgManager.Instance.UnregisterMsg(FunctionKey.FloorUpgrade, FloorUpgrade);
        MsgManager.Instance.UnregisterMsg(FunctionKey.UpgradeRefresh, UpgradeRefresh);
    }

    private void FloorUpgrade(object[] objs) {
    }

    private void UpgradeRefresh(object[] objs) {
    }

    /// <summary>
    /// Each call is one tick for all three groups' timers, so tip intervals depend on how often
    /// this is called.
    /// </summary>
    public void Update() {
        if (tipGift != null)
            tipGift.m_Update();

        if (tipGuide != null)
            tipGuide.m_Update();

        if (tipNews != null)
            tipNews.m_Update();
    }

    //是否可以点击新闻提示
    public bool CanShowNews() {
        return true;
    }
}
