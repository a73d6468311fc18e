/*
 * Shows a random guide tip every 300 ticks while guide spawning is allowed and the show slot is
 * free. Each shown TipGuideInfo is updated from here, recycles itself after its row's Time and
 * frees the slot.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public partial class TipGuide : TipGroup {
    private float curRandomTime;
    private float randomTime;

    public override void InitDic() {
        base.InitDic();

        randomTime = 60 * 5f;

        foreach (RefTipGuide refTipGuide in RefBase.LoadTable<RefTipGuide>()) {
            TipGuideInfo info = new TipGuideInfo();
            info.Init(this, TipType.Guide, refTipGuide);
            infoList.Add(info);
        }
    }

    public override void m_Update() {
        // Shown guides count their time and recycle themselves.
        infoList.ForEach(x => x.m_Update());

        if (DataMgr.globalData.canSpawnTipGuide) {
            if (curShowCount < maxShowCount) {
                if (curRandomTime >= randomTime) {
                    curRandomTime = 0f;
                    ShowGuide();
                }
                else
                    curRandomTime += 1f;
            }
        }
    }

    //随机一个可用的引导提示, taking a show slot
    private void ShowGuide() {
        // CheckCanUse returns true for every row, so the pick is uniform over the whole table;
        // Random.Range excludes list.Count.
        List<TipInfo> list = infoList.FindAll(x => ((TipGuideInfo)x).CheckCanUse());
        if (list.Count > 0) {
            // The slot is taken before Use because an Upgrade guide with no target recycles at
            // once and gives it back.
            ChangeShowCount(1);
            list[Random.Range(0, list.Count)].Use();
        }
    }

    public override void ChangeShowCount(int count) {
        curShowCount += count;
    }
}
