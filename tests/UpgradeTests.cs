using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests
{
    private const string Panel = "GameMain/UpgradeWindow/Panel/";

    [Fact]
    public void CostFreeCountsMoneyAndMaxDecideTheUpgrade()
    {
        Game.Start();
        UpgradeInfo info = new UpgradeInfo { refUpgrade = RefUpgrade.GetRef(1), Lv = 2 };
        Assert.Equal(100 * Mathf.Pow(1.2f, 3), info.GetCost(), 3);
        MixStruct discount = CloudyTownData.Instance.GetDic(MixSystemType.FloorDiscount);
        discount.profit = 0.9f;
        discount.Lv = 2;
        Assert.Equal(100 * Mathf.Pow(1.2f, 3) * Mathf.Pow(0.9f, 2), info.GetCost(), 3);
        discount.Lv = 0;

        double gold = CurrencyMgr.Instance.Gold;
        CurrencyMgr.Instance.Gold = 172;
        Assert.False(info.CanUpgrade());
        CurrencyMgr.Instance.Gold = 173;
        Assert.True(info.CanUpgrade());
        DataMgr.globalData.interestProfit.free = 1;
        Assert.Equal(0, info.GetCost());
        Assert.Equal(1, info.CanFreeUpgradeCount());
        info.Lv = 10;
        Assert.False(info.CanUpgrade());
        DataMgr.globalData.interestProfit.free = 0;
        CurrencyMgr.Instance.Gold = gold;
    }

    [Fact]
    public void StateBonusGoesOnlyToItsFloorType()
    {
        Game.Start();
        UpgradeInfo bottom = new UpgradeInfo { refUpgrade = RefUpgrade.GetRef(1) };
        UpgradeInfo bottom2 = new UpgradeInfo { refUpgrade = RefUpgrade.GetRef(3) };
        Assert.Equal(1.5f * 1.1f, bottom.GetProfit(), 4);
        Assert.Equal(1.1f * 1.2f, bottom2.GetProfit(), 4);
        UpgradeInfoController.curState = CurState.hitAllWheel;
        Assert.Equal(1.5f * 1.1f, bottom.GetProfit(), 4);
        Assert.Equal(3 * 1.1f * 1.2f, bottom2.GetProfit(), 4);
        UpgradeInfoController.curState = CurState.holidTap;
        Assert.Equal(2 * 1.5f * 1.1f, bottom.GetProfit(), 4);
        UpgradeInfoController.curState = CurState.none;
    }

}
