/*
 * Builds one UpgradeInfo per upgrade table row, grouped by upgrade type, and keeps the local
 * profit coefficients in step with their saved levels. RefreshProfit runs once all rows are loaded
 * and again after each upgrade. The GetProfit lookups then read those coefficients.
 */
using System.Collections.Generic;

public class UpgradeMgr : Singleton<UpgradeMgr> {
    /// <summary>
    /// InitDic fills this with one UpgradeInfo per row of the upgrade table, keyed by its UpgradeType.
    /// </summary>
    private Dictionary<UpgradeType, List<UpgradeInfo>> upgradeDic;

    //初始化
    public void Init() {
        InitMsg();
        InitDic();
    }

    //资源释放
    public void Clear() {
        ClearMsg();
    }

    private void InitMsg() {
    }

    private void ClearMsg() {
    }

    //初始化所有升级系统
    private void InitDic() {
        upgradeDic = new Dictionary<UpgradeType, List<UpgradeInfo>>();
        foreach (RefUpgrade row in RefBase.LoadTable<RefUpgrade>()) {
            if (!upgradeDic.ContainsKey(row.UpgradeType)) {
                upgradeDic[row.UpgradeType] = new List<UpgradeInfo>();
            }
            UpgradeInfo info = new UpgradeInfo();
            info.Init(row);
            upgradeDic[row.UpgradeType].Add(info);
        }
        RefreshProfit();
    }

    //按已存等级重算本地收益系数: 先乘TotalProfit的行, 其余行的收益再带上它
    public void RefreshProfit() {
        // Every coefficient restarts at 1 because SetProfit multiplies into it.
        DataMgr.localData.newProfit = DataMgr.localData.giftProfit = DataMgr.localData.profit = 1f;
        // TotalProfit rows go first, so the other rows' GetProfit, which multiplies by the
        // TotalProfit coefficient, sees the finished value. Rows at level 0 are skipped. Example:
        // TotalProfit rows giving 1.2 and 1.5 leave profit at 1.8.
        foreach (ProfitType type in new[] { ProfitType.TotalProfit, ProfitType.GiftProfit, ProfitType.NewProfit }) {
            foreach (List<UpgradeInfo> list in upgradeDic.Values) {
                list.FindAll(info => info.Lv > 0 && info.refUpgrade.ProfitType == type).ForEach(info => info.SetProfit());
            }
        }
    }

    #region 获取升级系统

    //获取升级系统
    public List<UpgradeInfo> GetTypeList(UpgradeType type) {
        // The indexer throws KeyNotFoundException for a type with no table rows.
        return upgradeDic[type];
    }

    #endregion

    //获取具体的数据
    public float GetProfit(ProfitType type) {
        float profit = 1f;

        switch (type) {
            case ProfitType.NewProfit:
                profit = DataMgr.localData.newProfit;
                break;
            case ProfitType.GiftProfit:
                profit = DataMgr.localData.giftProfit;
                break;
            case ProfitType.TotalProfit:
                // The total coefficient adds anotherProfit to the upgrade product; types without a
                // case get 1.
                profit = DataMgr.localData.profit + DataMgr.localData.anotherProfit;
                break;
            default:
                break;
        }
        return profit;
    }

    //获取可升级数
    public int GetCanUpgradeCount() {
        int can = 0;
        foreach (List<UpgradeInfo> list in upgradeDic.Values) {
            can += list.FindAll(info => info.CanUpgrade()).Count;
        }
        return can;
    }

    //重置所有升级信息
    public void ResetAll() {
    }
}
