/// <summary>
/// One key and handler pair of the message bus, as windows register them in lists.
/// </summary>
public class MessageInfo
{
    public object key;
    public BroadcastCallBack callBack;

    public MessageInfo(object _key, BroadcastCallBack _callBack)
    {
        key = _key;
        callBack = _callBack;
    }
}
