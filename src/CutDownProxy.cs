using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 倒计时
/// </summary>
public class CutDownProxy
{
    public GameObject ItemGO { get; private set; }

    private Tweener scaleTW;
    private Image imgFill;

    // 缩放记录原值
    private Vector3 startScale;

    public void Show(bool isShow, float durTime)
    {
        var rectTr = ItemGO.GetComponent<RectTransform>();
        if (isShow)
        {
            rectTr.localScale = Vector3.zero;
            // The scale restarts at zero and grows to the saved original. A tween already running
            // is not killed here.
            scaleTW = rectTr.DOScale(startScale, durTime);
        }
        else
        {
            scaleTW = rectTr.DOScale(Vector3.zero, durTime);
        }
    }

    public void Show(bool isShow)
    {
        // The running tween is killed without completing, so it cannot override the instant scale
        // set next.
        if (scaleTW != null)
            scaleTW.Kill(false);

        ItemGO.transform.localScale = isShow ? startScale : Vector3.zero;
    }

    public void Refresh(float curProgress, float maxProgress)
    {
        // For example, 3 of 4 gives 0.75, and Image clamps the value to 0..1. A maxProgress of
        // zero divides by zero.
        imgFill.fillAmount = curProgress / maxProgress;
    }

    // 假装不等比缩放
    public void RefreshPos(Vector3 targetWorldPos)
    {
        ItemGO.transform.position = targetWorldPos;
    }

    // 清理数据
    public void ClearData()
    {
        if (scaleTW != null)
            scaleTW.Kill(false);
    }
}
