using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the scene's main canvas, found by name when the game starts, opens UIs by name and shows
/// or hides the objects it made from Resources, one cached copy per path.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public GameObject canvasMain;

    // 顶层UI节点
    public Transform TopTR;

    private readonly Dictionary<string, GameObject> m_Cache = new Dictionary<string, GameObject>();

    public void Init()
    {
        canvasMain = GameObject.Find("Canvas");
        TopTR = canvasMain.transform;
    }

    /// <summary>
    /// A name with a window class opens that window; any other shows its layout alone.
    /// </summary>
    public void OpenUI(UIName _name, bool _anim, object[] _args)
    {
        switch (_name)
        {
            case UIName.Battle:
                BattleWindow.Instance.Open();
                break;
            case UIName.PopShareSoundTip:
                PopShareSoundTip.Instance.Open();
                break;
            default:
                ShowObject("UI/" + _name);
                break;
        }
    }

    public GameObject ShowObject(string _path)
    {
        return ShowObject(_path, null, TopTR);
    }

    public GameObject ShowObject(string _path, Transform _parent)
    {
        return ShowObject(_path, null, _parent);
    }

    /// <summary>
    /// Shows the cached copy, or makes one under _parent from Resources; then hands it to _callBack.
    /// </summary>
    public GameObject ShowObject(string _path, Action<GameObject> _callBack, Transform _parent = null)
    {
        if (!HasCache(_path))
        {
            m_Cache[_path] = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(_path), _parent ?? TopTR);
        }
        GameObject go = m_Cache[_path];
        go.SetActive(true);
        _callBack?.Invoke(go);
        return go;
    }

    public void HideObject(string _path)
    {
        if (HasCache(_path))
        {
            m_Cache[_path].SetActive(false);
        }
    }

    public bool HasCache(string _path)
    {
        return m_Cache.TryGetValue(_path, out GameObject go) && go != null;
    }

    /// <summary>
    /// The shown copy of the path, else its template from Resources.
    /// </summary>
    public GameObject Get(string _path)
    {
        return HasCache(_path) ? m_Cache[_path] : Resources.Load<GameObject>(_path);
    }
}
