using UnityEngine;

/// <summary>
/// 引导界面: a guide panel made from its prefab layout under the canvas.
/// </summary>
public class ClearUI : Singleton<ClearUI>
{
    public T GuideTutorial<T>(Vector3 pos) where T : Component
    {
        var go = Object.Instantiate(Resources.Load<GameObject>("UI/" + typeof(T).Name), UIManager.Instance.canvasMain.transform, false);
        go.transform.position = pos;
        return go.GetComponent<T>();
    }
}
