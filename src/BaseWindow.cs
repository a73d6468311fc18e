using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the game's windows, reached through BaseWindowWrapper&lt;T&gt;.Instance.
/// Open loads the window's layout (Resources/UI/&lt;class name&gt;) under this object the first time
/// and binds it with InitCtrl; Close hides it again. While open, a window shows the mask behind it
/// (MaskItemView), as its IUIMask state tells.
/// </summary>
public class BaseWindow : MonoBehaviour, IUIMask
{
    protected GameObject windowGO;

    // 窗口后面的遮罩
    private MaskItemView maskView;

    public UIMaskState UIMaskState
    {
        get { return UIMaskState.Mask; }
    }

    public bool IsOpen
    {
        get { return windowGO != null && windowGO.activeSelf; }
    }

    public void Open()
    {
        bool firstOpen = windowGO == null;
        if (firstOpen)
        {
            windowGO = Instantiate(Resources.Load<GameObject>("UI/" + GetType().Name), transform);
            windowGO.name = GetType().Name;
            maskView = new MaskItemView(new GameObject("Mask"));
            maskView.ItemGO.transform.SetParent(transform);
        }
        // Windows share GameMain's object, so the open window's layout goes first among its
        // children, where the window's own transform.GetComponentInChildren finds it; only its
        // mask, which has no components, goes before it, behind the window.
        windowGO.transform.SetAsFirstSibling();
        maskView.ItemGO.transform.SetAsFirstSibling();
        maskView.SetData(transform);
        if (firstOpen)
        {
            InitCtrl();
        }
        windowGO.SetActive(true);
        OnPreOpen();
        InitMsg();
        OnOpen();
    }

    public void Close()
    {
        OnPreClose();
        ClearMsg();
        windowGO.SetActive(false);
        maskView.ClearData();
        OnClose();
    }

    public void CloseSelf()
    {
        Close();
    }

    protected virtual void InitCtrl() { }

    protected virtual void OnPreOpen() { }

    protected virtual void OnOpen() { }

    protected virtual void OnPreClose() { }

    protected virtual void OnClose() { }

    protected virtual void InitMsg() { }

    protected virtual void ClearMsg() { }

    /// 按名字查找窗口下的节点(任意深度)
    protected Transform GetTransform(string name)
    {
        foreach (Transform child in windowGO.GetComponentsInChildren<Transform>(true))
        {
            if (child.name == name) return child;
        }
        return null;
    }

    protected T GetTransform<T>(string name) where T : Component
    {
        return GetTransform(name).GetComponent<T>();
    }

    /// 按路径查找窗口下的组件
    protected T GetComp<T>(string path) where T : Component
    {
        return windowGO.transform.Find(path).GetComponent<T>();
    }

    protected GameObject GetGo(string path)
    {
        return windowGO.transform.Find(path).gameObject;
    }

    protected void AddMsgList(MsgManager mgr, List<MessageInfo> messages)
    {
        foreach (MessageInfo message in messages)
        {
            mgr.RegisterMsg(message.key, message.callBack);
        }
    }

    protected void RemoveMsgList(MsgManager mgr, List<MessageInfo> messages)
    {
        foreach (MessageInfo message in messages)
        {
            mgr.UnregisterMsg(message.key, message.callBack);
        }
    }
}
