using UnityEngine;

public class UpgradeInfoController : Singleton<UpgradeInfoController> {
    /// <summary>
    /// 金币面板
    /// </summary>
    public static Transform goldTrans;

    public static CurState curState;

    //当前可用于升级的金币
    public double curMoney => CurrencyMgr.Instance.Gold;
}
