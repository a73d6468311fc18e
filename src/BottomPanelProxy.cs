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
    
    public void OnOpen()
    {
        // Refresh runs before subscribing, so the first display does not depend on an event
        // arriving.
        Refresh();
        
        NotificationCenter.Add((int) EventEnum.EventWorldChange, OnWorldChange);
        NotificationCenter.Add((int)EventEnum.EventAchievementProfitChange, OnAchievementProfitChange);
        NotificationCenter.Add((int)EventEnum.EventDailyMissionCanComplete, OnMissionTip);
        NotificationCenter.Add((int)EventEnum.EventAchievementCanComplete, OnAchievementCanComplete);
        NotificationCenter.Add((int)EventEnum.EventUnlockAllPart, OnUnlockAllView);
        NotificationCenter.Add((int)EventEnum.UnlockFloor, OnFloorUnlock);
        NotificationCenter.Add((int)EventEnum.EventFactoryCoinChange, OnFactoryCoinChange);
    }

    public void OnClose()
    {
        // These removals must mirror the Add calls in OnOpen handler for handler, or stale
        // handlers keep firing after close.
        NotificationCenter.Remove((int) EventEnum.EventWorldChange, OnWorldChange);
        NotificationCenter.Remove((int)EventEnum.EventAchievementProfitChange, OnAchievementProfitChange);
        NotificationCenter.Remove((int)EventEnum.EventDailyMissionCanComplete, OnMissionTip);
        NotificationCenter.Remove((int)EventEnum.EventAchievementCanComplete, OnAchievementCanComplete);
        NotificationCenter.Remove((int)EventEnum.EventUnlockAllPart, OnUnlockAllView);
        NotificationCenter.Remove((int)EventEnum.UnlockFloor, OnFloorUnlock);
        NotificationCenter.Remove((int)EventEnum.EventFactoryCoinChange, OnFactoryCoinChange);
    }
    
    private void OnWorldChange(object[] _objs)
    {
        RefreshWorldBtn();
    }

    private void OnAchievementProfitChange(object[] _objs)
    {
        RefreshAchievement();
    }

    /// <summary>
    /// The mission tip also counts completed achievements, so this event refreshes the mission tip.
    /// </summary>
    private void OnAchievementCanComplete(object[] _objs)
    {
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
        RefreshAchievement();
        RefreshWorldBtn();
    }

    private void OnFloorUnlock(object[] _objs)
    {
        RefreshWorldBtn();
    }

    private void OnBtnPreClick()
    {
        WorldManager.Ins.PreWorld();
    }

    private void OnBtnNextClick()
    {
        WorldManager.Ins.NextWorld();
    }

    private void OnBtnPortalClick()
    {
        // 记录玩家当前位置
        EntityManager.Ins.Player.transform.DOKill(false);
        // DOKill(false) stops any running move without jumping it to its end. The portal position
        // is saved only when this move completes, so an interrupted move saves nothing.
        EntityManager.Ins.Player.transform.DOMove(Global.GetFloorPos(WorldManager.Ins.CurrWorld.ID), WorldManager.Ins.enterDur).
            SetEase(WorldManager.Ins.enterCurve).OnComplete(() =>
            {
                Global.CacheUserData.SetPortalPos(EntityManager.Ins.Player.transform.position);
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
        RefreshAchievement();
        RefreshWorldBtn();
        RefreshMissionTip();
        RefreshFactoryCoin();
    }
    
    // 领取金币按钮
    private void OnBtnCollectClick()
    {
        bool isNext = GameDataControl.Ins.CanPlayNext();
        // If the next floor can be played, the cost is needKeys indexed by the current floor,
        // otherwise 1. For example, needKeys[2] = 5 with 7 keys leaves 2.
        float requireKey = isNext ? GameConfig.Ins.globalConfig.needKeys[EntityManager.Ins.Player.currFloor] : 1;
        // 钥匙不够
        if (EntityManager.Ins.Player.keyNum < requireKey)
        {
            // 温馨提示:条件不足
            PromptSystem.Ins.PromptMsg(GameHelper.Ins.GetLang(LanguageKey.LK_04));
            return;
        }

        // Keys are deducted before any task is queued, and only the next-floor case queues work.
        EntityManager.Ins.Player.keyNum -= requireKey;

        if (isNext)
        {
            // The animation group is queued ahead of the delayed floor unlock.
            TaskManager.Ins.EnqueueGroupTask(RelationshipManager.Ins.TranslateRelationship().ToArray(), TaskType.ANIME);
            TaskManager.Ins.EnqueueGroupTask(new List<Relationship> {new()
            {
                mkey = MKeyHandler.CompletelyUnlockFloor,
                mObj = null,
                args = new object[] {WorldManager.Ins.CurrWorld.ID}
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
    }

    private void RefreshFactoryCoin()
    {
        var factoryCoin = AchievementControl.Ins.GetFactoyCoinCount();
        Debug.Log($"current factory coin ==> {factoryCoin}");
        // Only an increase plays the fly effect, and it flies the difference: cached 100 and new
        // 150 fly 50. A decrease just updates the text.
        if (factoryCoin > Global.CacheUserData.factoryCoin)
        {
            // 播放一个金币飞行
            GameFlyManager.Ins.Play(RewardMode.RM_Coin, factoryCoin - Global.CacheUserData.factoryCoin,
                EntityManager.Ins.Player.transform.position,
                Vector3.zero);
        }

        // The cache is updated after the comparison, so the next call measures growth from this
        // value.
        Global.CacheUserData.factoryCoin = factoryCoin;

        txtCoin.text = factoryCoin.ToCoin();
    }

    private void RefreshWorldBtn()
    {
        Global.CacheUserData.CurWorldId = GameDataControl.Ins.GetCurWorldId;
        // All three buttons follow the flag. The portal is then hidden unless the floor under the
        // player belongs to the current world.
        btnNext.gameObject.SetActive(GameDataControl.Ins.CurrShowPortalBtn);
        btnPre.gameObject.SetActive(GameDataControl.Ins.CurrShowPortalBtn);
        btnPortal.gameObject.SetActive(GameDataControl.Ins.CurrShowPortalBtn);
        
        var position = EntityManager.Ins.Player.transform.position;
        if (GameDataControl.Ins.CurrShowPortalBtn)
        {
            // 获取玩家所在地板座标
            var floorId = FloorMgr.Ins.GetTopFloorIdByWorldPos(position);
            var portalId = WorldManager.Ins.GetWorldIdByFloorId(floorId);
            btnPortal.gameObject.SetActive(portalId == Global.CacheUserData.CurWorldId);
        }
    }
    
    // 刷新任务提示
    private void RefreshMissionTip()
    {
        var baseInfoList = DMissionSystem.Ins.DailyMissonInfoList;

        // 任务系统没有完成的
        bool hasNoCompleteInDaily =
            DailyMissionControl.Ins.GetCompleteDailyMissionViewInfoList().FirstOrDefault(a =>
                a.configEntity.missionType != (int) DailyMissionType.UnlockNewFloor) == null
            && AchievementControl.Ins.GetCompleteAchievementViewInfoList().Count == 0
            && baseInfoList.All(a => a.Complete);

        if (!hasNoCompleteInDaily)
        {
            // task提示框显示
            missionTipTR.localScale = Vector3.one;
            return;
        }

        missionTipTR.localScale = Vector3.zero;

        // From here the tip starts hidden and only its text is chosen. Case 0 and unknown values
        // share the same text.
        switch (Global.CacheUserData.curFinishMissionType)
        {
            // 没完成
            case 0:
                txtMissionTip.text = GameHelper.Ins.GetLang("need_expand");
                break;
            // 完成一个，但处理方式没完成
            case 1:
                if (Global.CacheUserData.curFinishMissionEnterType.ContainsArray(
                        (int) DailyMissionUnlockType.Tap, (int) DailyMissionUnlockType.Stack))
                {
                    txtMissionTip.text = GameHelper.Ins.GetLang("need_data");
                }
                else
                {
                    txtMissionTip.text = GameHelper.Ins.GetLang("need_data_and_expand");
                }

                break;
            // 最后一个没完成
            case 2:
                txtMissionTip.text = GameHelper.Ins.GetLang("last_step");
                break;
            // 最终完成
            case 3:
                // 如果完成数量小于3个暂时不显示成就
                if (AchievementControl.Ins.GetCompleteAchievementNum() < 3)
                {
                    txtMissionTip.text = GameHelper.Ins.GetLang("need_expand");
                    return;
                }

                // task提示框显示
                missionTipTR.localScale = Vector3.one;
                break;
            default:
                txtMissionTip.text = GameHelper.Ins.GetLang("need_expand");
                break;
        }
    }

    public void ShowBtn(bool isShow)
    {
        btnUpgrade.gameObject.SetActive(isShow);
        btnAchievement.gameObject.SetActive(isShow);
    }

    private void RefreshAchievement()
    {
        // 有成就可以完成的显示浮动提示
        achTipTR.localScale = Vector3.zero;
        // Claimable achievements take priority over the first-achievement hint below.
        bool taskCompleteHasComplete = AchievementControl.Ins.GetCompleteAchievementViewInfoList().Count > 0;
        if (taskCompleteHasComplete)
        {
            txtAchTip.text = GameHelper.Ins.GetLang(LanguageKey.LK_02);
            achTipTR.localScale = Vector3.one;
        }
        // 如果第一个成就没有完成则显示提示
        else
        {
            // 根据成就收入显示成就按钮
            var achievements = AchievementMgr.Ins.AchievementEntities.Where(a => a.ID < 7).ToArray();
            if (achievements[0].IsComplete || !UnlockSystem.Ins.IsUnlockAchievementBtn())
            {
                achTipTR.localScale = Vector3.zero;
                return;
            }
            txtAchTip.text = GameHelper.Ins.GetLang(LanguageKey.LK_11);
            achTipTR.localScale = Vector3.one;
        }
    }
}
