using UnityEngine;

/// <summary>
/// Makes small popups from their layouts (Resources/UI/&lt;component name&gt;).
/// </summary>
public class ItemPopup
{
    public T Setup<T>(GameObject _parent, Vector3 _pos) where T : Component
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("UI/" + typeof(T).Name), _parent.transform);
        go.transform.position = _pos;
        return go.GetComponent<T>();
    }
}
