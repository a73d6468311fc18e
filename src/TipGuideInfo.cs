using UnityEngine;

/// <summary>
/// 引导提示
/// </summary>
[System.Serializable]
public class TipGuideInfo : TipInfo {
    public TipGuide tipGuide;
    public RefTipGuide refTipGuide;
    private float curTime;

    public void Init(TipGuide _tipGuide, TipType _type, RefTipGuide _refTipGuide) {
        tipGuide = _tipGuide;
        refTipGuide = _refTipGuide;
        Init(_type);
    }

    public override void Use() {
        base.Use();

        // Upgrade points at the first unfinished learn step, 1 to 5, in order. Once all five
        // are done, or the target isn't found, the tip recycles itself to free its slot.
        if (refTipGuide.TipGuideType == TipGuideType.Upgrade) {
            //引导指向引导活动; the holes are hidden until then, so they are found from OperatorTrans
            Transform operatorTrans = GameObject.Find("OperatorTrans").transform;
            Transform go = null;
            if (!DataMgr.learnData.IsDone(1)) {
                go = operatorTrans.Find("Hole");
            } else if (!DataMgr.learnData.IsDone(2) && DataMgr.learnData.IsDone(1)) {
                go = operatorTrans.Find("FortuneTrans/Hole");
            } else if (!DataMgr.learnData.IsDone(3) && DataMgr.learnData.IsDone(2)) {
                go = operatorTrans.Find("HosepipeTrans/Wheel/Hole");
            } else if (!DataMgr.learnData.IsDone(4) && DataMgr.learnData.IsDone(3)) {
                go = operatorTrans.Find("ItemTrans/Hole");
            } else if (!DataMgr.learnData.IsDone(5) && DataMgr.learnData.IsDone(4)) {
                go = operatorTrans.Find("ShipTrans/Hole");
            }

            if (go != null) {
                go.gameObject.SetActive(true);
            } else {
                Recycle();
            }
        } else if (refTipGuide.TipGuideType == TipGuideType.Page) {
            // Only FortunePrize opens a page. Other system types do nothing; m_Update frees the
            // show slot after the row's Time.
            switch (refTipGuide.SystemType) {
                case SystemType.FortunePrize:
                    FunctionCall.ChangePage(refTipGuide.SystemType);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Each recycle lowers the group's show count by one. Recycling a tip twice, or never, leaves
    /// the count out of step with what is shown.
    /// </summary>
    public override void Recycle() {
        curTime = 0;

        tipGuide.ChangeShowCount(-1);
        base.Recycle();
    }

    /// <summary>
    /// A shown tip recycles itself once its row's Time, in seconds, has passed.
    /// </summary>
    public override void m_Update() {
        if (canUse)
            return;

        curTime += Time.deltaTime;
        if (curTime >= refTipGuide.Time)
            Recycle();
    }

    /// <summary>
    /// 检查提示是否可用
    /// </summary>
    public bool CheckCanUse() {
        return true;
    }

    public override string GetIconStr(bool isBtnIcon = true, int _factoryID = 0) {
        return FunctionCall.GetIconNameStr(InitRewardCountText(), isBtnIcon);
    }
}
