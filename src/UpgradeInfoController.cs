using UnityEngine;

public class UpgradeInfoController : Singleton<UpgradeInfoController> {
    /// <summary>
    /// 金币面板
    /// </summary>
    public static Transform goldTrans;

    public static CurState curState;

    public void Init() {
        goldTrans = GameObject.Find("GoldTrans").transform;
    }

    /// <summary>
    /// 刷新提示遮罩 (the scene holds no tip mask yet, so there is nothing to refresh)
    /// </summary>
    public void RefreshMask() {
    }

    //当前可用于升级的金币
    public double curMoney => CurrencyMgr.Instance.Gold;
}
