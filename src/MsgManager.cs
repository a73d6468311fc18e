using System.Collections.Generic;

/// <summary>
/// The game's one message bus: handlers are registered under a key (a string, an int or an enum
/// value) and each message sent under that key reaches them in the order they were registered.
/// </summary>
public class MsgManager : Singleton<MsgManager>
{
    private readonly Dictionary<object, List<BroadcastCallBack>> m_Handlers = new Dictionary<object, List<BroadcastCallBack>>();

    public void RegisterMsg(object key, BroadcastCallBack callBack)
    {
        if (!m_Handlers.TryGetValue(key, out List<BroadcastCallBack> list))
        {
            list = new List<BroadcastCallBack>();
            m_Handlers.Add(key, list);
        }
        list.Add(callBack);
    }

    public void UnregisterMsg(object key, BroadcastCallBack callBack)
    {
        if (m_Handlers.TryGetValue(key, out List<BroadcastCallBack> list))
        {
            list.Remove(callBack);
        }
    }

    /// <summary>
    /// Removes every handler whose target is the given object.
    /// </summary>
    public void UnregisterMsg(object target)
    {
        foreach (List<BroadcastCallBack> list in m_Handlers.Values)
        {
            list.RemoveAll(callBack => callBack.Target == target);
        }
    }

    public void SendMsg(object key, params object[] objs)
    {
        if (m_Handlers.TryGetValue(key, out List<BroadcastCallBack> list))
        {
            foreach (BroadcastCallBack callBack in list.ToArray())
            {
                callBack(objs);
            }
        }
    }
}
