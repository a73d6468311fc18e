using UnityEngine;

/// <summary>
/// Loads objects from Resources.
/// </summary>
public class ResourceManger : Singleton<ResourceManger>
{
    /// <summary>
    /// The one T in the scene, else a copy of the prefab named after T.
    /// </summary>
    public T GetSingleInstanceFromResources<T>() where T : Component
    {
        T instance = Object.FindObjectOfType<T>();
        if (instance == null)
        {
            instance = Object.Instantiate(Resources.Load<GameObject>(typeof(T).Name)).GetComponent<T>();
        }
        return instance;
    }
}
