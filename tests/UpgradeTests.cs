using LorraVia;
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

    [Fact]
    public void WindowSwitchesTabsWithWarningAndTitleOpensBattle()
    {
        Game.Start();
        PopupManager.Popup(EWindow.UPGRADE, true);
        GameObject common = GameObject.Find(Panel + "CommonUpgradePanel");
        Assert.True(common.activeSelf);
        Assert.False(GameObject.Find("GameMain/UpgradeWindow").transform.Find("Panel/EpicUpgradePanel").gameObject.activeSelf);

        GameObject.Find(Panel + "TopToggle/EpicButton").GetComponent<Button>().onClick.Invoke();
        Assert.False(common.activeSelf);
        Assert.Single(common.GetComponentsInChildren<WStackWarning>(true));
        GameObject epic = GameObject.Find(Panel + "EpicUpgradePanel");
        GameObject.Find(Panel + "TopToggle/EpicButton").GetComponent<Button>().onClick.Invoke();
        Assert.Empty(epic.GetComponentsInChildren<WStackWarning>(true));
        GameObject.Find(Panel + "TopToggle/CommonButton").GetComponent<Button>().onClick.Invoke();
        Assert.True(common.activeSelf);
        Assert.Single(epic.GetComponentsInChildren<WStackWarning>(true));

        common.transform.Find("TopPart/BtnTitle").GetComponent<Button>().onClick.Invoke();
        Assert.True(BattleWindow.Instance.IsOpen);
        BattleWindow.Instance.Close();
        UpgradeWindow.Instance.Close();
    }

    [Fact]
    public void BoostRowFreeButtonPlaysRewardedAd()
    {
        Game.Start();
        GameObject row = Object.Instantiate(Resources.Load<GameObject>("UI/UpgradeWindow").transform.Find("Panel/CommonUpgradePanel/SR/Content/Node").gameObject);
        UpgradeInfo info = new UpgradeInfo { refUpgrade = RefUpgrade.GetRef(1), curUpgradeInfo = new UpgradeItemInfo { ParentItemType = "boost" } };
        info.itemList.Add(new ShopItemInfo { id = "item_crittotal", remainFreeCount = 2 });
        row.AddComponent<UpgradeView>().SetData(row, info);
        Assert.Equal("2", row.transform.Find("Text_FreeCount").GetComponent<Text>().text);
        Assert.False(row.transform.Find("Image_Lock").gameObject.activeSelf);

        object critical = null;
        BroadcastCallBack onCritical = objs => critical = objs[0];
        MsgManager.Instance.RegisterMsg("Msg_ChangeCritical", onCritical);
        int ads = AdManager.Instance.RewardAdCount;
        row.transform.Find("Button_Free").GetComponent<Button>().onClick.Invoke();
        EngineLoop.Step(60);
        Assert.Equal(ads + 1, AdManager.Instance.RewardAdCount);
        Assert.Equal(3f, ((Msg_ChangeCritical)critical).value);
        MsgManager.Instance.UnregisterMsg("Msg_ChangeCritical", onCritical);
        DataManager.Instance.BuffManager.CashMul = 1f;
        Object.Destroy(row);
    }
}
