using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The coins a product pays, flown up from the floor and hidden at the end.
/// </summary>
public class CoinAnimator : MonoBehaviour
{
    public void SetData(Transform _startTR, double _coin, float _speed)
    {
        transform.position = _startTR.position;
        GetComponentInChildren<Text>().text = "+" + _coin.ToCoinsFormat(CacheData.GoldDisplayMultiple);
        transform.DOMove(_startTR.position + Vector3.up, 1f / _speed).OnComplete(() => gameObject.SetActive(false));
    }
}
