using DG.Tweening;
using UnityEngine;

/// <summary>
/// CEO激活提示: flies to its spot, then goes.
/// </summary>
public class WSingleCeoTip : MonoBehaviour
{
    public void PlayAnimation(Vector3 point)
    {
        transform.DOMove(point, 0.5f).OnComplete(() => Destroy(gameObject));
    }
}
