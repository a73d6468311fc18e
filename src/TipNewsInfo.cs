/*
 * Ties one news table row to its TipNews group, and gives the group's show slot back when the tip
 * is recycled.
 */
using System;
using UnityEngine;

/// <summary>
/// 头条消息提示
/// </summary>
[System.Serializable]
public class TipNewsInfo : TipInfo {
    public TipNews tipNews;
    public RefTipNews refTipNews;

    public void Init(TipNews _tipNews, TipType _type, RefTipNews _refTipNews) {
        tipNews = _tipNews;
        refTipNews = _refTipNews;
        Init(_type);
    }

    public override void Use() {
        base.Use();
    }

    public override void Recycle() {
        // TipNews.m_Update recycles the shown news before taking the slot again, so this decrement
        // keeps curShowCount from climbing.
        tipNews.ChangeShowCount(-1);
        base.Recycle();
    }

    public override void m_Update() {
    }

    public override string GetIconStr(bool isBtnIcon = true, int _factoryID = 0) {
        return FunctionCall.GetIconNameStr(InitRewardCountText(), isBtnIcon);
    }
}
