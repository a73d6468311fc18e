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

        tipGuide = new TipGuide();
        tipGuide.Init();
        // Only the guide group gets a limit here. The gift and news groups keep whatever
        // maxShowCount they already hold.
        tipGuide.maxShowCount = 1;

        tipNews = new TipNews();
        tipNews.Init();

        // Listeners are added after the groups exist. ClearMsg removes the same method delegates,
        // so both lists must stay in step.
        InitMsg();
    }

    public void Clear() {
        MonoBehaviour.print("tip clear");
        if (tipGift != null) {
            tipGift.Clear();
            // Groups are nulled so Update skips them after Clear. Init must run again before tips
            // resume.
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
        FuncMgr.AddListener(FunctionKey.FloorUpgrade, FloorUpgrade);
        FuncMgr.AddListener(FunctionKey.UpgradeRefresh, UpgradeRefresh);
    }

    private void ClearMsg() {
        FuncMgr.RemoveListener(FunctionKey.FloorUpgrade, FloorUpgrade);
        FuncMgr.RemoveListener(FunctionKey.UpgradeRefresh, UpgradeRefresh);
    }

    private void FloorUpgrade(object[] objs) {
    }

    private void UpgradeRefresh(object[] objs) {
    }

    /// <summary>
    /// tipGuide is not ticked here, so its timer only moves if its m_Update is called elsewhere.
    /// </summary>
    public void Update() {
        if (tipGift != null)
            tipGift.m_Update();

        if (tipNews != null)
            tipNews.m_Update();
    }

    //是否可以点击新闻提示
    public bool CanShowNews() {
        return true;
    }
}
