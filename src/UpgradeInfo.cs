/*
 * Models one upgrade row whose level, saved in PlayerPrefs, drives the cost and profit formulas.
 * Cost grows with level and is discounted per upgrade kind. Free upgrade counts held in global
 * profit data make floor and wheel upgrades cost nothing. Upgrade takes a free count or coins,
 * raises and saves the level, then has UpgradeMgr rebuild the profit coefficients and sends an
 * upgrade message.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class UpgradeInfo {
    //数据表
    public RefUpgrade refUpgrade;

    //当前升级项信息
    public UpgradeItemInfo curUpgradeInfo;

    //升级项下的商店条目
    public List<ShopItemInfo> itemList = new List<ShopItemInfo>();

    //等级
    private const string UPGRADE_LV_KEY = "{0}_UpgradeLv";
    /// <summary>
    /// Example: a row with Index 3 saves its level under "3_UpgradeLv".
    /// </summary>
    private string LvKey => string.Format(UPGRADE_LV_KEY, refUpgrade.Index);
    /// <summary>
    /// InitData reads this back from UPGRADE_LV_KEY; UpgradeMgr.RefreshProfit works the profits out
    /// from it. The setter does no range check against maxLv.
    /// </summary>
    private int m_Lv;

    public int Lv {
        get {
            return m_Lv;
        }
        set {
            m_Lv = value;
        }
    }

    #region 初始化数据

    /// <summary>
    /// refUpgrade is assigned first because InitData builds the save key from its Index.
    /// </summary>
    public void Init(RefUpgrade _ref) {
        refUpgrade = _ref;
        curUpgradeInfo = new UpgradeItemInfo { ParentItemType = _ref.UpgradeType.ToString() };
        InitData();
    }

    private void InitData() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a new row starts at level 0.
        Lv = PlayerPrefs.GetInt(LvKey);
    }

    #endregion

    #region 功能方法

    #region 升级等级信息

    //是否已到最高级
    public bool IsMax() {
        return Lv >= refUpgrade.Max;
    }

    //获取升级经验条进度
    public float GetLvProgress() {
        // The float cast avoids integer division. Example: Lv 4 with Max 10 gives 0.5.
        return (float)(Lv + 1) / refUpgrade.Max;
    }

    #endregion

    #region 升级经济系统

    //获取是否可以升级状态
    public bool CanUpgrade() {
        if (!IsUnLock()) {
            return false;
        }
        if (IsMax()) {
            return false;
        }
        //如果免费升级次数大于0
        if (refUpgrade.UpgradeType == UpgradeType.FloorUpgrade) {
            // Any free count for the row's kind permits the upgrade without a money check, but the
            // lock and max checks still apply.
            if (DataMgr.globalData.offlineProfit.free + DataMgr.globalData.investProfit.free + DataMgr.globalData.speedProfit.free + DataMgr.globalData.profitTestProfit.free + DataMgr.globalData.interestProfit.free > 0) {
                return true;
            }
        }

        if (refUpgrade.UpgradeType == UpgradeType.WheelUpgrade) {
            if (DataMgr.globalData.wheelProfit.free + DataMgr.globalData.testWheelProfit.free > 0) {
                return true;
            }
        }

        if (UpgradeInfoController.Instance.curMoney < GetCost()) {
            return false;
        }

        return true;
    }

    //获取升级花费
    public double GetCost() {
        if (refUpgrade.UpgradeType == UpgradeType.FloorUpgrade) {
            //如果是免费升级
            if (DataMgr.globalData.offlineProfit.free + DataMgr.globalData.investProfit.free + DataMgr.globalData.speedProfit.free + DataMgr.globalData.profitTestProfit.free + DataMgr.globalData.interestProfit.free > 0) {
                return 0;
            }
        }

        if (refUpgrade.UpgradeType == UpgradeType.WheelUpgrade) {
            //如果是免费升级
            if (DataMgr.globalData.wheelProfit.free + DataMgr.globalData.testWheelProfit.free > 0) {
                return 0;
            }
        }


        // Example: BaseCost 100, GrindRate 1.5 and Lv 1 give 100 × 1.5² = 225. A discount profit
        // of 0.9 at discount level 2 then multiplies this by 0.81, giving 182.25.
        double cost = refUpgrade.BaseCost * Mathf.Pow(refUpgrade.GrindRate, Lv + 1);
        switch (refUpgrade.UpgradeType) {
            case UpgradeType.FloorUpgrade:
                cost *= Mathf.Pow(CloudyTownData.Instance.dicMixStruct[MixSystemType.FloorDiscount].GetProfit(), CloudyTownData.Instance.dicMixStruct[MixSystemType.FloorDiscount].Lv);
                break;
            case UpgradeType.WheelUpgrade:
                cost *= Mathf.Pow(CloudyTownData.Instance.dicMixStruct[MixSystemType.WheelDiscount].GetProfit(), CloudyTownData.Instance.dicMixStruct[MixSystemType.WheelDiscount].Lv);
                break;
            default:
                break;
        }
        return cost;
    }

    //获取这个系统拿到的金币加成(折现)
    public float GetProfit(int _lv = 0) {
        // profit = profit[0] * profitRate^(Lv+_lv+1) * mix bonus * state bonus * TotalProfit (a
        // TotalProfit row's own profit leaves TotalProfit out). A positive _lv previews a higher
        // level; for example, 1 gives the next level's profit.
        float profit = refUpgrade.Profit * Mathf.Pow(refUpgrade.ProfitRate, Lv + _lv + 1);
        switch (refUpgrade.UpgradeType) {
            case UpgradeType.FloorUpgrade:
                profit *= CloudyTownData.Instance.GetDic(MixSystemType.FloorUpgradeProfit).GetProfit(CloudyTownData.Instance.GetDic(MixSystemType.FloorUpgradeProfit).Lv);
                break;
            case UpgradeType.WheelUpgrade:
                profit *= CloudyTownData.Instance.GetDic(MixSystemType.WheelUpgradeProfit).GetProfit(CloudyTownData.Instance.GetDic(MixSystemType.WheelUpgradeProfit).Lv);
                break;
            default:
                break;
        }

        switch (refUpgrade.UpgradeType) {
            case UpgradeType.FloorUpgrade:
                // Only floor upgrades get a state bonus. Wheel and hitAllWheel raise Bottom2
                // floors and holidTap raises Bottom floors, each by its factor times the
                // DoubleCoin profit. Example: 10 under wheel with DoubleCoin 1.5 becomes 30.
                switch (UpgradeInfoController.curState) {
                    case CurState.wheel:
                        if (refUpgrade.FloorType == FloorType.Bottom2) {
                            profit *= 2 * CloudyTownData.Instance.dicMixStruct[MixSystemType.DoubleCoin].GetProfit();
                        }
                        break;
                    case CurState.holidTap:
                        if (refUpgrade.FloorType == FloorType.Bottom) {
                            profit *= 2 * CloudyTownData.Instance.dicMixStruct[MixSystemType.DoubleCoin].GetProfit();
                        }
                        break;
                    case CurState.hitAllWheel:
                        if (refUpgrade.FloorType == FloorType.Bottom2) {
                            profit *= 3 * CloudyTownData.Instance.dicMixStruct[MixSystemType.DoubleCoin].GetProfit();
                        }
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }

        // UpgradeMgr.GetProfit(TotalProfit) returns the stored profit plus anotherProfit.
        return profit * (refUpgrade.ProfitType == ProfitType.TotalProfit ? 1f : UpgradeMgr.Instance.GetProfit(ProfitType.TotalProfit));
    }

    //由详情直接转为string
    public string GetProfitStr(int _lv = 0) {
        return ProfitExchangeStr.ExchangeStr(GetProfit(_lv));
    }

    //升级: 免费时消耗一次免费次数, 否则扣金币
    public void Upgrade(bool isFree = false) {
        // A free upgrade skips only the money check.
        if (isFree ? !IsUnLock() || IsMax() : !CanUpgrade()) {
            return;
        }
        // Free counts are used first even when isFree is false, so coins are spent only when none
        // are left. With isFree set and no free counts, nothing is charged.
        if (CanFreeUpgradeCount() > 0) {
            UseFree();
        } else if (!isFree) {
            CurrencyMgr.Instance.MinusCoin(GetCost());
        }
        // The level is raised and saved before RefreshProfit so that the rebuilt coefficients use
        // the new level.
        Lv++;
        PlayerPrefs.SetInt(LvKey, Lv);
        UpgradeMgr.Instance.RefreshProfit();
        MsgManager.Instance.SendMsg((int)EventEnum.EventGameUpgradeBuyChange, (CastingType)refUpgrade.UpgradeType);
    }

    //把收益乘到按ProfitType读取它的本地收益系数, 同类的行相乘
    public void SetProfit() {
        // Multiplies into the coefficient, so rows of one ProfitType compound; RefreshProfit
        // resets them to 1 first. Other ProfitType values change nothing.
        switch (refUpgrade.ProfitType) {
            case ProfitType.NewProfit:
                DataMgr.localData.newProfit *= GetProfit();
                break;
            case ProfitType.GiftProfit:
                DataMgr.localData.giftProfit *= GetProfit();
                break;
            case ProfitType.TotalProfit:
                DataMgr.localData.profit *= GetProfit();
                break;
        }
    }

    #endregion

    //按id获取商店条目
    public ShopItemInfo GetItemInfo(string _id) {
        // Returns the first item with a matching id, or null when none matches.
        return itemList.Find(item => item.id == _id);
    }

    //是否解锁
    public bool IsUnLock() {
        return true;
    }

    #region 获取免费升级信息

    //获取免费升级次数
    public int CanFreeUpgradeCount() {
        // Sums the free counts for floor or wheel upgrades; any other upgrade kind has 0.
        int can = 0;

        if (refUpgrade.UpgradeType == UpgradeType.FloorUpgrade) {
            can = DataMgr.globalData.offlineProfit.free + DataMgr.globalData.investProfit.free + DataMgr.globalData.speedProfit.free + DataMgr.globalData.profitTestProfit.free + DataMgr.globalData.interestProfit.free;
        }

        if (refUpgrade.UpgradeType == UpgradeType.WheelUpgrade) {
            can = DataMgr.globalData.wheelProfit.free + DataMgr.globalData.testWheelProfit.free;
        }

        return can;
    }

    //消耗一次免费升级次数, 来源同CanFreeUpgradeCount
    private void UseFree() {
        GlobalData data = DataMgr.globalData;
        ProfitData[] sources = refUpgrade.UpgradeType == UpgradeType.FloorUpgrade
            ? new[] { data.offlineProfit, data.investProfit, data.speedProfit, data.profitTestProfit, data.interestProfit }
            : new[] { data.wheelProfit, data.testWheelProfit };
        // Takes one count from the first source, in array order, whose free is above 0. Example:
        // offline 0 and invest 2 leave invest at 1. Upgrade calls this only when
        // CanFreeUpgradeCount is positive, so other upgrade kinds never reach the wheel branch.
        System.Array.Find(sources, source => source.free > 0).free--;
    }

    #endregion

    //重置
    public void ResetAll() {
        // Only the level is reset, the saved one too.
        PlayerPrefs.SetInt(LvKey, 0);
        // Reloads Lv from the key just reset, so it reads 0.
        InitData();
    }

    #endregion
}
