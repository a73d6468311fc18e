using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the scene's main canvas, found by name when the game starts.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public GameObject canvasMain;

    public void Init()
    {
        canvasMain = GameObject.Find("Canvas");
    }

    private readonly Dictionary<string, GameObject> m_Cache = new Dictionary<string, GameObject>();

    public void OpenUI(UIName _name, bool _anim, object[] _args)
    {
        ShowObject("UI/" + _name);
    }

    /// <summary>
    /// Shows the cached copy, or makes one under the canvas from Resources.
    /// </summary>
    public GameObject ShowObject(string _path)
    {
        if (!m_Cache.TryGetValue(_path, out GameObject go) || go == null)
        {
            m_Cache[_path] = go = Object.Instantiate(Resources.Load<GameObject>(_path), canvasMain.transform);
        }
        go.SetActive(true);
        return go;
    }
}
