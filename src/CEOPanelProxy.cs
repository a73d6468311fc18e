/*
 * Manages the panel of CEO pick buttons and the button that buys a CEO. The constructor registers
 * CEOUpgrade for EventCEOUpgrade and calls it once, so visibility and buttons are set up at once
 * and again each time that event fires. RefreshList adds only buttons not yet created, tracked by
 * ceoCount. ClearData destroys them and resets the count, so the next refresh rebuilds from the
 * first index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CEOPanelProxy
{
    public GameObject ItemGO { get; private set; }

    private RectTransform rectTr;

    // 激活ceo的按钮
    private Button btnCEO;

    // 创建CEO按钮的预制体
    private GameObject ceoBtnPrefab;
    
    // 创建的列表
    private List<CEOPanelBtnView> viewList;

    // 管理创建的按钮数量(减少判断次数)
    private int ceoCount;

    // 网格组
    private GridLayoutGroup gridLayout;

    public CEOPanelProxy(GameObject itemGO)
    {
        ItemGO = itemGO;
        rectTr = itemGO.GetComponent<RectTransform>();
        gridLayout = itemGO.GetComponent<GridLayoutGroup>();
        btnCEO = itemGO.transform.Find("BtnCEO").GetComponent<Button>();
        ceoBtnPrefab = Resources.Load<GameObject>("UI/CEOPanelBtn");
        viewList = new List<CEOPanelBtnView>();
        btnCEO.onClick.AddListener(OnBtnCEOClick);
        MsgManager.Instance.RegisterMsg((int) EventEnum.EventCEOUpgrade, CEOUpgrade);
        CEOUpgrade(null);
    }

    public void OnClose()
    {
        ItemGO.SetActive(false);
    }

    // 设置自动升级按钮数据
    public void SetData()
    {
        // The panel stays hidden until the CEO button is unlocked. After that it is visible only
        // while the not-unlocked max CEO index is below the number of configured CEOs.
        if (!UnlockSystem.Instance.IsUnlockCEOPanelBtn())
        {
            ItemGO.SetActive(false);
            return;
        }
        
        ItemGO.SetActive(CEOSystem.Instance.GetNotUnlockMaxCeoIndex() < GameConfig.Instance.ceoConfigList.Count);
    }

    // 激活CEO
    private void CEOUpgrade(object[] objs)
    {
        SetData();
        RefreshList();
    }

    // 点击激活CEO按钮
    private void OnBtnCEOClick()
    {
        // Gold is checked against the factory coin count. Nothing is spent or unlocked unless
        // element condition 14 is also unlocked; then the price leaves the shown factory's coins.
        var requireGold = CEOSystem.Instance.GetRequireGoldNum();
        if (AchievementControl.Instance.GetFactoryCoinCount() < requireGold)
        {
            PromptSystem.Instance.PromptMsg(Language.GetContent("not_enough_tip"));
            return;
        }

        if (UnlockSystem.Instance.ElementConditionUnlocked(14))
        {
            Global.CacheUserData.unlockCEOs.Add((int) CEOType.TopSale);
            DataManager.Instance.Coin -= requireGold;
            SoundManager.PlayEffect(MUSIC.CEOActive, false, false);

            var point = TopSpacePlayControl.Instance.TopSaleParentTR.position;
            var panel = ClearUI.Instance.GuideTutorial<WSingleCeoTip>(TopSpacePlayControl.Instance.TutorialCeoTR.position);
            panel.PlayAnimation(point);

            // Sending EventCEOUpgrade runs CEOUpgrade on this panel again, which updates
            // visibility and adds any new buttons.
            MsgManager.Instance.SendMsg((int) EventEnum.EventCEOUpgrade);

            Global.CacheUserData.ClearCostCoin();
            AchievementControl.Instance.CalcTotalCost(requireGold);
        }
    }

    // 刷新列表
    private void RefreshList()
    {
        gridLayout.enabled = true;
        var showCount = CEOSystem.Instance.ShowCount;

        // Only buttons not built yet are created. With ceoCount 2 and showCount 5, indices 2 to 4
        // are created, reading CEO info at i * ceoRefreshInterval.
        var count = showCount - ceoCount;

        if (count == 0)
            return;

        for (int i = ceoCount; i < showCount; i++)
        {
            // Passing false keeps the instance's local layout under rectTr, so the grid layout can
            // place it.
            var ceoBtnPanel = Object.Instantiate(ceoBtnPrefab, rectTr, false);
            var ceoInfo = CEOSystem.Instance.GetCEOInfo(i * GameConfig.Instance.ceoRefreshInterval);
            // Every new button gets the current cost as its price, whatever its index.
            ceoInfo.price = CEOSystem.Instance.GetCurCostCoin();
            var view = new CEOPanelBtnView(ceoBtnPanel, ceoInfo);
            viewList.Add(view);
        }

        ceoCount = showCount;
        // Once every configured CEO has a button, the whole panel is hidden.
        if (showCount == GameConfig.Instance.ceoConfigList.Count)
        {
            ItemGO.SetActive(false);
        }
    }

    // 清理list
    public void ClearData()
    {
        // The count is reset before the buttons are destroyed, so the next RefreshList creates
        // every button again.
        ceoCount = 0;
        foreach (var view in viewList)
        {
            view.Clear();
            Object.Destroy(view.ItemGO);
        }

        viewList = new List<CEOPanelBtnView>();
    }
}
