/*
 * Schedules gift and gold tips on tick counters that advance once per m_Update call, and picks
 * which gift row to show. The gift timer counts only while the group's show slot is free. It shows
 * a first tip once the counter reaches 20, then waits baseGiftTime between tips. The gold timer
 * counts up to goldTime whether or not the slot is free. Execute takes the slot and
 * TipGiftInfo.Recycle gives it back, so a new tip waits until the shown one is recycled.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public partial class TipGift : TipGroup {
    private float curTime;
    private float giftTime;
    private float baseGiftTime;

    private float curGoldTime;
    private float goldTime;
    private float baseGoldTime;
    private bool firstGift;

    public override void InitDic() {
        base.InitDic();

        // Both intervals are counted in m_Update ticks, not seconds: 300 for gifts and 600 for
        // gold.
        baseGiftTime = 60 * 5f;
        giftTime = baseGiftTime;

        baseGoldTime = 60 * 10f;
        goldTime = baseGoldTime;

        firstGift = true;

        // infoList must already exist, which TipGroup.Init ensures by creating it before it calls
        // InitDic. Every entry added here is a TipGiftInfo, which the casts in GetGiftTip rely on.
        foreach (RefTipGift refTipGift in RefBase.LoadTable<RefTipGift>()) {
            TipGiftInfo info = new TipGiftInfo();
            info.Init(this, TipType.Gift, refTipGift);
            infoList.Add(info);
        }
    }

    public override void m_Update() {
        if (DataMgr.globalData.canTipGift) {
            if (firstGift) {
                if (curShowCount < maxShowCount) {
                    // Example: curTime goes from 0 to 20 over twenty calls, so the first gift
                    // shows on the 21st tick and the regular interval takes over.
                    if (curTime >= 20f) {
                        curTime = 0f;
                        firstGift = false;
                        ShowGift();
                    }
                    else
                        curTime += 1f;
                }
            } else {
                if (curShowCount < maxShowCount) {
                    // Counting pauses while a tip holds the slot, so the next gift comes about 300
                    // ticks after the shown one is recycled.
                    if (curTime >= giftTime) {
                        curTime = 0f;
                        giftTime = baseGiftTime;
                        ShowGift();
                    }
                    else
                        curTime += 1f;
                }
            }
        }

        if (DataMgr.globalData.canTipGold) {
            // Once the gold timer reaches goldTime it stops counting. It then retries every tick
            // until a show slot is free, the gold panel is active and the offline value is at
            // least 50,000,000.
            if (curGoldTime >= goldTime) {
                if (curShowCount < maxShowCount && UpgradeInfoController.goldTrans.gameObject.activeInHierarchy) {
                    float offline = GameMgr.Instance.CalOfflineData();
                    if (offline >= 50000000) {
                        curGoldTime = 0f;
                        goldTime = baseGoldTime;
                        ShowGold();
                    }
                }
            }
            else
                curGoldTime += 1f;
        }
    }

    public override void ChangeShowCount(int count) {
        curShowCount += count;
        // Every slot change, whether taken or freed, also refreshes the upgrade panel's mask.
        UpgradeInfoController.Instance.RefreshMask();
    }

    public override void RandomTip() {
        // Only the results 0 and 1 from old_tools.GetRate lead to a tip; any other value shows
        // nothing and leaves the slot free.
        int rate = old_tools.GetRate(0.5f);
        if (rate == 0) {
            Execute(GetGiftTip(TipGiftType.Gold));
        } else if (rate == 1) {
            Execute(GetGiftTip(TipGiftType.RocketShip));
        }
    }

    private void RandomGold() {
        int rate = old_tools.GetRate(0.8f);
        if (rate == 0) {
            Execute(GetGiftTip(TipGiftType.Gold));
        } else if (rate == 1) {
            // Random.Range with ints excludes its upper bound. So 0–29 (30 values) gives
            // DoubleTap, 30–59 gives RocketShip and 60–99 (40 values) gives IndipendentWheel.
            int random = Random.Range(0, 100);
            if (random < 30) {
                Execute(GetGiftTip(TipGiftType.DoubleTap));
            } else if (random >= 30 && random < 60) {
                Execute(GetGiftTip(TipGiftType.RocketShip));
            } else {
                Execute(GetGiftTip(TipGiftType.IndipendentWheel));
            }
        }
    }

    //礼物提示
    private void ShowGift() {
        RandomTip();
    }

    //金币提示
    private void ShowGold() {
        RandomGold();
    }

    //显示提示, taking a show slot, in its window
    private void Execute(TipGiftInfo info) {
        if (info != null) {
            ChangeShowCount(1);
            GoldItemWindow.Instance.OpenWindow(info);
        }
    }

    public TipGiftInfo GetGiftTip(TipGiftType type) {
        // Filters by gift type and takes the first entry once old_tools.ListShuffle has been
        // applied; the loop returns on its first pass. Use marks that entry as shown. Null comes
        // back only when no row has this type, and Execute ignores it.
        List<TipInfo> list = infoList.FindAll(x => ((TipGiftInfo)x).refTipGift.TipGiftType == type);
        old_tools.ListShuffle(list);

        for (int i = 0; i < list.Count; ++i) {
            TipGiftInfo info = (TipGiftInfo)list[i];
            info.Use();
            return info;
        }

        return null;
    }
}

/// <summary>
/// 领取礼物提示
/// </summary>
[System.Serializable]
public class TipGiftInfo : TipInfo {
    public TipGift tipGift;
    public RefTipGift refTipGift;

    public void Init(TipGift _tipGift, TipType _type, RefTipGift _refTipGift) {
        tipGift = _tipGift;
        refTipGift = _refTipGift;
        Init(_type);
    }

    public override void Use() {
        base.Use();
    }

    /// <summary>
    /// Frees the show slot that Execute took, so the next gift comes after its interval.
    /// </summary>
    public override void Recycle() {
        tipGift.ChangeShowCount(-1);
        base.Recycle();
    }

    public override void m_Update() {
    }

    /// <summary>
    /// 领取奖励(buff.加钱.激光，双击，转轮奖励.技能开启)
    /// </summary>
    public double GetRewardCount() {
        double reward = 0;
        switch (refTipGift.TipGiftType) {
            case TipGiftType.Gold:
                // The base reward is GiftProfit times the row's times. With the gold panel active,
                // holidTap and wheel add twice that again, and hitAllWheel adds three times.
                // Example: GiftProfit 2 and times 5 give 10, 30 under wheel and 40 under
                // hitAllWheel. Other types yield 0.
                reward = UpgradeMgr.Instance.GetProfit(ProfitType.GiftProfit) * refTipGift.times;

                if (UpgradeInfoController.goldTrans.gameObject.activeInHierarchy) {
                    switch (UpgradeInfoController.curState) {
                        case CurState.holidTap:
                        case CurState.wheel:
                            reward += UpgradeMgr.Instance.GetProfit(ProfitType.GiftProfit) * 2 * refTipGift.times;
                            break;
                        case CurState.hitAllWheel:
                            reward += UpgradeMgr.Instance.GetProfit(ProfitType.GiftProfit) * 3 * refTipGift.times;
                            break;
                    }
                }
                break;
            case TipGiftType.None:
                break;
            default:
                break;
        }

        return reward;
    }

    public override string GetIconStr(bool isBtnIcon = true, int _factoryID = 0) {
        return FunctionCall.GetIconNameStr(InitRewardCountText(), isBtnIcon);
    }
}
