/// <summary>
/// One step of a queued task: its handler, the object it acts on and the arguments handed to it.
/// </summary>
public class Relationship
{
    public BroadcastCallBack mkey;

    public object mObj;

    public object[] args;
}
