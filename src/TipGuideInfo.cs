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
            //引导指向引导活动
            GameObject go = null;
            if (!DataMgr.learnData.IsDone(1)) {
                go = GameObject.Find("OperatorTrans/Hole");
            } else if (!DataMgr.learnData.IsDone(2) && DataMgr.learnData.IsDone(1)) {
                go = GameObject.Find("OperatorTrans/FortuneTrans/Hole");
            } else if (!DataMgr.learnData.IsDone(3) && DataMgr.learnData.IsDone(2)) {
                go = GameObject.Find("OperatorTrans/HosepipeTrans/Wheel/Hole");
            } else if (!DataMgr.learnData.IsDone(4) && DataMgr.learnData.IsDone(3)) {
                go = GameObject.Find("OperatorTrans/ItemTrans/Hole");
            } else if (!DataMgr.learnData.IsDone(5) && DataMgr.learnData.IsDone(4)) {
                go = GameObject.Find("OperatorTrans/ShipTrans/Hole");
            }

            if (go != null) {
                go.SetActive(true);
            } else {
                Recycle();
            }
        } else if (refTipGuide.TipGuideType == TipGuideType.Page) {
            // Only FortunePrize opens a page. Other system types do nothing and do not release the
            // show slot.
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

    public override void m_Update() {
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
