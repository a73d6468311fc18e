using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TipGroup {
    public List<TipInfo> infoList;

    public int curShowCount;
    /// <summary>
    /// Init leaves this untouched. While it is 0, the curShowCount &lt; maxShowCount checks never
    /// pass.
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
