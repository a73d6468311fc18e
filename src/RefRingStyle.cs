/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefRingStyle
{
	public RefRingStyle(RefDataMgr _mgr)
	{
	}
}
