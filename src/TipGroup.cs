using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TipGroup {
    public List<TipInfo> infoList;

    public int curShowCount;
    /// <summary>
    /// Init leaves this untouched; TipMgr.Init sets it to 1 after each group's Init, so the
    /// curShowCount &lt; maxShowCount checks let one tip show at a time.
    /// </summary>
    public int maxShowCount;

    public virtual void Init() {
        infoList = new List<TipInfo>();
        curShowCount = 0;

        InitMsg();
        InitDic();
    }

    /// <summary>
    /// infoList may still be null if Init never ran.
    /// </summary>
    public void Clear() {
        if (infoList != null) {
            infoList.Clear();
        }

        ClearMsg();
    }

    public virtual void InitMsg() {
    }

    public virtual void ClearMsg() {
    }

    public virtual void InitDic() {
    }

    public virtual void m_Update() {
    }

    public virtual void RandomTip() {
    }

    public virtual void ChangeShowCount(int count) {
    }
}
