using DG.Tweening;
using SampleView;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gold a floor pays, rolled up from the floor and hidden at the end.
/// </summary>
public class GoldAwardAnimationUI : MonoBehaviour
{
    public void SetData(Transform _startTR, int _coin, int _multiple, float _speed, FloorView _floorView = null)
    {
        transform.position = _startTR.position;
        GetComponentInChildren<Text>().text = "+" + ((double)_coin * _multiple).ToCoinsFormat(CacheData.GoldDisplayMultiple);
        transform.DOMove(_startTR.position + Vector3.up, 1f / _speed).OnComplete(() => gameObject.SetActive(false));
    }
}
