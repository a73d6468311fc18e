/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefRingAttribute
{
	public RefRingAttribute(RefDataMgr _mgr)
	{
	}
}
