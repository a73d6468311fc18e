/*
 * A countdown bubble taken from a pool. Refresh binds a pooled GameObject and caches its fill
 * image and starting scale. SetData places it at an offset from a followed transform and sets the
 * fill. AddDeltaTime advances the fill. SendMoney flies the bubble to a target while shrinking it,
 * then Release kills the tweens, restores the scale and deactivates it for reuse. The bubble moves
 * only when SetData or SetPos runs, not when the followed transform moves.
 */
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
    private Tweener moveTW;
    private Image imgFill;

    // 缩放记录原值
    private Vector3 startScale;

    private float curTime;
    private float maxTime;
    private Transform followTR;
    private Vector3 offset;

    // 绑定对象池取出的倒计时
    public void Refresh(GameObject _itemGO)
    {
        ItemGO = _itemGO;
        imgFill = ItemGO.transform.Find("imgFill").GetComponent<Image>();
        // The scale read here is what Show restores, so binding must happen while the object is at
        // its resting scale.
        startScale = ItemGO.transform.localScale;
    }

    // 跟随目标点，进度为 cur / max
    public void SetData(float cur, float max, double gain, Transform _followTR, Vector3 _offset)
    {
        curTime = cur;
        maxTime = max;
        followTR = _followTR;
        offset = _offset;
        RefreshPos(followTR.position + offset);
        Refresh(curTime, maxTime);
    }

    public void AddDeltaTime(float deltaTime)
    {
        curTime += deltaTime;
        Refresh(curTime, maxTime);
    }

    public void SetPos(float y)
    {
        offset.y = y;
        RefreshPos(followTR.position + offset);
    }

    // 倒计时结束，飞向收钱点并缩小，飞到后回收
    public void SendMoney(Transform targetTF)
    {
        // The move and the shrink both last 0.5 s. Release runs when the move completes.
        moveTW = ItemGO.transform.DOMove(targetTF.position, 0.5f).OnComplete(Release);
        Show(false, 0.5f);
    }

    // 回收到对象池，恢复原缩放
    public void Release()
    {
        ClearData();
        Show(true);
        ItemGO.SetActive(false);
    }

    public void Show(bool isShow, float durTime)
    {
        var rectTr = ItemGO.GetComponent<RectTransform>();
        if (isShow)
        {
            rectTr.localScale = Vector3.zero;
            scaleTW = rectTr.DOScale(startScale, durTime);
        }
        else
        {
            scaleTW = rectTr.DOScale(Vector3.zero, durTime);
        }
    }

    public void Show(bool isShow)
    {
        // The tween is killed without completing, and the scale is then set directly.
        if (scaleTW != null)
            scaleTW.Kill(false);

        ItemGO.transform.localScale = isShow ? startScale : Vector3.zero;
    }

    public void Refresh(float curProgress, float maxProgress)
    {
        // For example, 1.5 of 6 fills a quarter. Image.fillAmount is clamped to 0 to 1, so time
        // past max shows a full bar.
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
        if (moveTW != null)
            moveTW.Kill(false);
    }
}
