using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests
{
    private const string Panel = "GameMain/UpgradeWindow/Panel/";
    private const string Row = "CommonUpgradePanel/SR/Content/Node(Clone)/";

    [Fact]
    public void WindowListsUpgradesBuysWithGoldSwitchesTabsAndCloses()
    {
        Game.Start();
        double gold = CurrencyMgr.Instance.Gold;
        CurrencyMgr.Instance.Gold = 0;
        Hud.Click("BottomPanel/BtnUpgrade");
        EngineLoop.Step(1);
        UpgradeInfo info = UpgradeMgr.Instance.GetTypeList(UpgradeType.Common)[0];
        int lv = info.Lv;
        double cost = info.GetCost();
        // Every row of the table is listed under one of the two tabs.
        Assert.Equal(RefBase.LoadTable<RefUpgrade>().Count(), GameObject.Find("GameMain/UpgradeWindow").GetComponentsInChildren<UpgradeView>(true).Count(v => v.gameObject.activeSelf));
        Assert.Equal("Gift boxes", TextAt(Row + "Text_Name"));
        Assert.Equal("Lv." + lv, TextAt(Row + "Text_Lv"));
        Assert.Equal(ProfitExchangeStr.ExchangeStr(cost), TextAt(Row + "Text_UpgradeTip"));
        Assert.NotNull(GameObject.Find(Panel + Row + "Image_Unactive"));

        // Too little gold: the buy is refused.
        Click(Row + "Button_Upgrade");
        Assert.Equal(lv, info.Lv);
        CurrencyMgr.Instance.AddCoin(cost);
        Click(Row + "Button_Upgrade");
        Assert.Equal(lv + 1, info.Lv);
        Assert.Equal(0, CurrencyMgr.Instance.Gold);
        Assert.Equal("Lv." + (lv + 1), TextAt(Row + "Text_Lv"));
        Assert.True(info.GetCost() > cost);
        Assert.Equal(ProfitExchangeStr.ExchangeStr(info.GetCost()), TextAt(Row + "Text_UpgradeTip"));
        Assert.Equal(info.GetProfit(), UpgradeMgr.Instance.GetProfit(ProfitType.GiftProfit));

        // A switch shows the other tab's rows and the warning under it; switching back moves it.
        Click("TopToggle/EpicButton");
        Assert.Null(GameObject.Find(Panel + "CommonUpgradePanel"));
        Assert.Equal("Better floors", TextAt("EpicUpgradePanel/SR/Content/Node(Clone)/Text_Name"));
        // A TotalProfit row raises the gift row's profit too; a start works out the same values.
        CurrencyMgr.Instance.AddCoin(UpgradeMgr.Instance.GetTypeList(UpgradeType.Epic)[0].GetCost());
        Click("EpicUpgradePanel/SR/Content/Node(Clone)/Button_Upgrade");
        Assert.NotNull(GameObject.Find(Panel + "EpicUpgradePanel").GetComponentInChildren<WStackWarning>());
        Click("TopToggle/CommonButton");
        EngineLoop.Step(1);
        Assert.NotNull(GameObject.Find(Panel + "CommonUpgradePanel").GetComponentInChildren<WStackWarning>());
        Assert.Single(GameObject.Find("GameMain/UpgradeWindow").GetComponentsInChildren<WStackWarning>(true));
        float total = UpgradeMgr.Instance.GetProfit(ProfitType.TotalProfit);
        float gift = UpgradeMgr.Instance.GetProfit(ProfitType.GiftProfit);
        string shown = TextAt(Row + "Text_Progress");
        Assert.True(total > 1);
        Assert.Equal(info.GetProfit(), gift);
        // The multiplier reads as the number it stands for, cut to two decimals.
        Assert.Equal("x" + System.Math.Floor(info.GetProfit() * 100) / 100, shown);
        // A new start begins from default local profits and works them out from the saved levels.
        DataMgr.localData = new LocalData();
        UpgradeMgr.Instance.Init();
        Assert.Equal(total, UpgradeMgr.Instance.GetProfit(ProfitType.TotalProfit));
        Assert.Equal(gift, UpgradeMgr.Instance.GetProfit(ProfitType.GiftProfit));
        Assert.Equal(shown, "x" + UpgradeMgr.Instance.GetTypeList(UpgradeType.Common)[0].GetProfitStr());

        Click("CommonUpgradePanel/TopPart/BtnTitle");
        Assert.True(BattleWindow.Instance.IsOpen);
        BattleWindow.Instance.Close();
        Click("UpgradeTitle/BtnClose");
        Assert.False(UpgradeWindow.Instance.IsOpen);
        CurrencyMgr.Instance.Gold = gold;
        UpgradeMgr.Instance.GetTypeList(UpgradeType.Common)[0].ResetAll();
        UpgradeMgr.Instance.GetTypeList(UpgradeType.Epic)[0].ResetAll();
        UpgradeMgr.Instance.Init();
    }

    private static string TextAt(string path) => GameObject.Find(Panel + path).GetComponent<Text>().text;

    private static void Click(string path) => GameObject.Find(Panel + path).GetComponent<Button>().onClick.Invoke();
}
