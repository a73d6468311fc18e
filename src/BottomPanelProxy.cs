/*
 * Drives the bottom HUD panel. The constructor finds each child control by path and wires the
 * button clicks. OnOpen refreshes every part and registers message handlers, and OnClose removes
 * exactly those handlers, so the two must be called in pairs. Each event handler re-runs a subset
 * of the refresh methods: world buttons, factory coin, mission tip or achievement tip. The factory
 * coin count is cached in Global.CacheUserData, so a rise between two refreshes plays a coin-fly
 * effect for the difference.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BottomPanelProxy
{
    private readonly GameObject _itemGO;

    public GameObject ItemGO => _itemGO;

    private readonly Transform _trans;

    public Transform Trans => _trans;

    // 商店按钮
    private Button btnShop;

    // 任务按钮
    private Button btnMission;

    // 领取按钮
    private Button btnCollect;

    // 下一个世界的button
    private Button btnNext;

    // 上一个世界的button
    private Button btnPre;

    // 传送锚点
    private Button btnPortal;

    // 金币值
    private Text txtCoin;

    // 成就提示
    private Text txtAchTip;

    /// <summary>
    /// Text inside the mission tip box, written by RefreshMissionTip.
    /// </summary>
    private Text txtMissionTip;

    // 成就提示框
    private Transform achTipTR;
    private Transform missionTipTR;
    
    // 金币粒子
    private ParticleSystem psCoin;
    
    // 升级按钮
    private Button btnUpgrade;
    
    // 成就按钮
    private Button btnAchievement;

    // 商店的加速分组和时间加速分组
    private BoostGroup boostGroup;
    /// <summary>
    /// Both shop groups are created on the first shop click and reused on every later click.
    /// </summary>
    private TimeWarpGroup timeWarpGroup;
    
    /// <summary>
    /// Every child path must exist under itemGO. If Find returns null for a missing child, the
    /// chained GetComponent or Find call throws.
    /// </summary>
    public BottomPanelProxy(GameObject itemGO)
    {
        _itemGO = itemGO;
        _trans = itemGO.transform;
        btnShop = _trans.Find("BtnShop").GetComponent<Button>();
        btnMission = _trans.Find("BtnMission").GetComponent<Button>();
        btnCollect = _trans.Find("BtnCollect").GetComponent<Button>();
        btnNext = _trans.Find("BtnNext").GetComponent<Button>();
        btnPre = _trans.Find("BtnPre").GetComponent<Button>();
        btnPortal = _trans.Find("BtnPortal").GetComponent<Button>();
        txtCoin = _trans.Find("TxtCoin").GetComponent<Text>();
        achTipTR = _trans.Find("BtnAchievement/AchTip");
        txtAchTip = achTipTR.Find("TxtAchTip").GetComponent<Text>();
        missionTipTR = _trans.Find("BtnMission/MissionTip");
        txtMissionTip = missionTipTR.Find("TxtMissionTip").GetComponent<Text>();
        // The coin particle system sits on the same TxtCoin object as the coin text.
        psCoin = _trans.Find("TxtCoin").GetComponent<ParticleSystem>();
        btnUpgrade = _trans.Find("BtnUpgrade").GetComponent<Button>();
        btnAchievement = _trans.Find("BtnAchievement").GetComponent<Button>();

        btnShop.onClick.AddListener(OnBtnShopClick);
        btnMission.onClick.AddListener(OnBtnMissionClick);
        btnCollect.onClick.AddListener(OnBtnCollectClick);
        btnNext.onClick.AddListener(OnBtnNextClick);
        btnPre.onClick.AddListener(OnBtnPreClick);
        btnPortal.onClick.AddListener(OnBtnPortalClick);
        btnUpgrade.onClick.AddListener(OnBtnUpgradeClick);
        btnAchievement.onClick.AddListener(OnBtnAchievementClick);
    }
    
    public void OnOpen()
    {
        // Refresh runs before any handler is registered, so the panel shows the current state even
        // if no event arrives.
        Refresh();
        
        MsgManager.Instance.RegisterMsg((int) EventEnum.EventWorldChange, OnWorldChange);
        MsgManager.Instance.RegisterMsg((int)EventEnum.EventAchievementProfitChange, OnAchievementProfitChange);
        MsgManager.Instance.RegisterMsg((int)EventEnum.EventDailyMissionCanComplete, OnMissionTip);
        MsgManager.Instance.RegisterMsg((int)EventEnum.EventAchievementCanComplete, OnAchievementCanComplete);
        MsgManager.Instance.RegisterMsg((int)EventEnum.EventUnlockAllPart, OnUnlockAllView);
        MsgManager.Instance.RegisterMsg((int)EventEnum.UnlockFloor, OnFloorUnlock);
        MsgManager.Instance.RegisterMsg((int)EventEnum.EventFactoryCoinChange, OnFactoryCoinChange);
    }

    public void OnClose()
    {
        // These removals must mirror the RegisterMsg calls in OnOpen handler for handler, or stale
        // handlers keep firing after close.
        MsgManager.Instance.UnregisterMsg((int) EventEnum.EventWorldChange, OnWorldChange);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.EventAchievementProfitChange, OnAchievementProfitChange);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.EventDailyMissionCanComplete, OnMissionTip);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.EventAchievementCanComplete, OnAchievementCanComplete);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.EventUnlockAllPart, OnUnlockAllView);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.UnlockFloor, OnFloorUnlock);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.EventFactoryCoinChange, OnFactoryCoinChange);
    }
    
    private void OnWorldChange(object[] _objs)
    {
        // A world change updates the world buttons and reads the factory coin count again.
        RefreshWorldBtn();
        RefreshFactoryCoin();
    }

    private void OnAchievementProfitChange(object[] _objs)
    {
        RefreshAchievement();
    }

    /// <summary>
    /// The mission tip also counts completed achievements, so this event refreshes both tips.
    /// </summary>
    private void OnAchievementCanComplete(object[] _objs)
    {
        RefreshAchievement();
        RefreshMissionTip();
    }

    private void OnBtnAchievementClick()
    {
        PopupManager.Popup(EWindow.ACHIEVEMENT, true);
    }
    
    private void OnBtnUpgradeClick()
    {
        PopupManager.Popup(EWindow.UPGRADE, true);
    }

    private void OnUnlockAllView(object[] _objs)
    {
        // Unlocking all parts can change both the achievement tip and the world buttons.
        RefreshAchievement();
        RefreshWorldBtn();
    }

    private void OnFloorUnlock(object[] _objs)
    {
        RefreshWorldBtn();
    }

    private void OnBtnPreClick()
    {
        WorldManager.Instance.PreWorld();
    }

    private void OnBtnNextClick()
    {
        WorldManager.Instance.NextWorld();
    }

    private void OnBtnPortalClick()
    {
        // 记录玩家当前位置
        EntityManager.Instance.Player.transform.DOKill(false);
        // DOKill(false) stops any running tween on the player without completing it, so the new
        // move does not compete with an earlier one. The move goes to the current world's floor
        // position, using the world manager's enter duration and curve. The portal position is
        // saved only when the move completes, so a move killed part-way saves nothing.
        EntityManager.Instance.Player.transform.DOMove(Global.GetFloorPos(WorldManager.Instance.CurrWorld.WorldID), WorldManager.Instance.enterDur).
            SetEase(WorldManager.Instance.enterCurve).OnComplete(() =>
            {
                Global.CacheUserData.SetPortalPos(EntityManager.Instance.Player.transform.position);
            });
    }
    
    // 显示任务提示
    private void OnMissionTip(object[] _objs)
    {
        RefreshMissionTip();
    }

    private void OnFactoryCoinChange(object[] _objs)
    {
        RefreshFactoryCoin();
    }

    private void OnFactorChange(object[] _objs)
    {
    }

    // 刷新信息
    private void Refresh()
    {
        // Full refresh, used when the panel opens. Each part can also be refreshed alone by its
        // event.
        RefreshAchievement();
        RefreshWorldBtn();
        RefreshMissionTip();
        RefreshFactoryCoin();
    }
    
    // 领取金币按钮
    private void OnBtnCollectClick()
    {
        // When the next stage can be played, the key cost is read from needKeys, indexed by the
        // player's current floor; otherwise the cost is 1. For example, with needKeys[currFloor] =
        // 3 and keyNum 5, two keys remain. Keys are taken even when isNext is false, but tasks are
        // queued only when it is true.
        bool isNext = GameDataControl.Instance.CanPlayNext();
        float requireKey = isNext ? GameConfig.Instance.globalConfig.needKeys[EntityManager.Instance.Player.currFloor] : 1;
        // 钥匙不够
        if (EntityManager.Instance.Player.keyNum < requireKey)
        {
            // 温馨提示:条件不足
            PromptSystem.Instance.PromptMsg(Language.GetContent(LanguageKey.LK_04));
            return;
        }

        EntityManager.Instance.Player.keyNum -= requireKey;

        if (isNext)
        {
            TaskManager.Instance.EnqueueGroupTask(RelationshipManager.Instance.TranslateRelationship().ToArray(), TaskType.ANIME);
            // The unlock is queued after the animation group, as a DELAYCOMPLETELYUNLOCKFLOOR
            // task. Its only argument is the current world id.
            TaskManager.Instance.EnqueueGroupTask(new List<Relationship> {new()
            {
                mkey = MKeyHandler.CompletelyUnlockFloor,
                mObj = null,
                args = new object[] {WorldManager.Instance.CurrWorld.WorldID}
            }}.ToArray(), TaskType.DELAYCOMPLETELYUNLOCKFLOOR);
        }
    }
    
    // 打开任务面板
    private void OnBtnMissionClick()
    {
        PopupManager.Popup(EWindow.MISSION, true);
    }
    
    // 打开商店面板
    private void OnBtnShopClick()
    {
        // The shop popup is opened before its transform is looked up through UIManager.
        PopupManager.Popup(EWindow.SHOP, true);
        Transform shopTR = UIManager.Instance.Get("UI/SHOP").transform;
        // The groups are built from the shop window's BoostGroup and TimeWarpGroup children, using
        // RefShopItem.GetItems(true) for boosts and GetItems(false) for time warps. SetData runs
        // again on every click so the rows show current data.
        boostGroup ??= new BoostGroup(shopTR.Find("BoostGroup").gameObject) { items = RefShopItem.GetItems(true) };
        timeWarpGroup ??= new TimeWarpGroup(shopTR.Find("TimeWarpGroup").gameObject) { items = RefShopItem.GetItems(false) };
        boostGroup.SetData();
        timeWarpGroup.SetData();
    }

    private void RefreshFactoryCoin()
    {
        var factoryCoin = AchievementControl.Instance.GetFactoryCoinCount();
        Debug.Log($"current factory coin ==> {factoryCoin}");
        // Only an increase plays the fly effect. For example, a cached 100 and a current 150 fly
        // 50 coins from the player. A decrease plays nothing but is still cached below.
        if (factoryCoin > Global.CacheUserData.factoryCoin)
        {
            // 播放一个金币飞行
            GameFlyManager.Instance.Play(RewardMode.RM_Coin, factoryCoin - Global.CacheUserData.factoryCoin,
                EntityManager.Instance.Player.transform.position,
                Vector3.zero);
        }

        Global.CacheUserData.factoryCoin = factoryCoin;

        txtCoin.text = factoryCoin.ToCoin();
    }

    private void RefreshWorldBtn()
    {
        // The current world id is copied into the cache before the buttons are shown or hidden.
        Global.CacheUserData.CurWorldId = GameDataControl.Instance.GetCurWorldId;
        btnNext.gameObject.SetActive(GameDataControl.Instance.CurrShowPortalBtn);
        btnPre.gameObject.SetActive(GameDataControl.Instance.CurrShowPortalBtn);
        btnPortal.gameObject.SetActive(GameDataControl.Instance.CurrShowPortalBtn);
        
        var position = EntityManager.Instance.Player.transform.position;
        // When portal buttons are allowed, the portal button stays visible only if the top floor
        // under the player belongs to the current world.
        if (GameDataControl.Instance.CurrShowPortalBtn)
        {
            // 获取玩家所在地板座标
            var floorId = FloorManager.Instance.GetTopFloorIdByWorldPos(position);
            var portalId = WorldManager.Instance.GetWorldIdByFloorId(floorId);
            btnPortal.gameObject.SetActive(portalId == Global.CacheUserData.CurWorldId);
        }
    }
    
    // 刷新任务提示
    private void RefreshMissionTip()
    {
        // The tip text is chosen only when nothing is waiting to be claimed. That requires three
        // things: no completed daily mission other than the UnlockNewFloor type, no completed
        // achievement, and every daily mission info marked Complete.
        var baseInfoList = DMissionSystem.Instance.DailyMissionInfoList;

        // 任务系统没有完成的
        bool hasNoCompleteInDaily =
            DMissionSystem.Instance.GetCompleteDailyMissionViewInfoList().FirstOrDefault(a =>
                (int) a.configEntity.MissionType != (int) DailyMissionType.UnlockNewFloor) == null
            && AchievementControl.Instance.GetCompleteAchievementViewInfoList().Count == 0
            && baseInfoList.All(a => a.Complete);

        // Something can be claimed, so the tip box is shown and its text is left unchanged.
        if (!hasNoCompleteInDaily)
        {
            // task提示框显示
            missionTipTR.localScale = Vector3.one;
            return;
        }

        missionTipTR.localScale = Vector3.zero;

        switch (Global.CacheUserData.curFinishMissionType)
        {
            // 没完成
            case 0:
                txtMissionTip.text = Language.GetContent("need_expand");
                break;
            // 完成一个，但处理方式没完成
            case 1:
                // The need_data text is used when ContainsArray reports both Tap and Stack in the
                // recorded enter types; otherwise need_data_and_expand is used.
                if (Global.CacheUserData.curFinishMissionEnterType.ContainsArray(
                        (int) DailyMissionUnlockType.Tap, (int) DailyMissionUnlockType.Stack))
                {
                    txtMissionTip.text = Language.GetContent("need_data");
                }
                else
                {
                    txtMissionTip.text = Language.GetContent("need_data_and_expand");
                }

                break;
            // 最后一个没完成
            case 2:
                txtMissionTip.text = Language.GetContent("last_step");
                break;
            // 最终完成
            case 3:
                // 如果完成数量小于3个暂时不显示成就
                if (AchievementControl.Instance.GetCompleteAchievementNum() < 3)
                {
                    // With two completed achievements the text becomes need_expand and the box
                    // stays at zero scale. With three or more, the box is shown below and its text
                    // is left unchanged.
                    txtMissionTip.text = Language.GetContent("need_expand");
                    return;
                }

                // task提示框显示
                missionTipTR.localScale = Vector3.one;
                break;
            default:
                txtMissionTip.text = Language.GetContent("need_expand");
                break;
        }
    }

    public void ShowBtn(bool isShow)
    {
        // Shows or hides the upgrade and achievement buttons together; the caller decides which.
        btnUpgrade.gameObject.SetActive(isShow);
        btnAchievement.gameObject.SetActive(isShow);
    }

    private void RefreshAchievement()
    {
        // 有成就可以完成的显示浮动提示
        achTipTR.localScale = Vector3.zero;
        bool taskCompleteHasComplete = AchievementControl.Instance.GetCompleteAchievementViewInfoList().Count > 0;
        if (taskCompleteHasComplete)
        {
            txtAchTip.text = Language.GetContent(LanguageKey.LK_02);
            achTipTR.localScale = Vector3.one;
        }
        // 如果第一个成就没有完成则显示提示
        else
        {
            // 根据成就收入显示成就按钮
            var achievements = RefAchievement.GetAchievementDataList().Where(a => a.refAchievement.Index < 7).ToArray();
            // Even when the first achievement is not complete, the tip stays hidden until the
            // achievement button is unlocked.
            if (achievements[0].State == AchievementState.Complete || !UnlockSystem.Instance.IsUnlockAchievementBtn())
            {
                achTipTR.localScale = Vector3.zero;
                return;
            }
            txtAchTip.text = Language.GetContent(LanguageKey.LK_11);
            achTipTR.localScale = Vector3.one;
        }
    }
}
