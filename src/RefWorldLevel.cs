/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefWorldLevel
{
	public RefWorldLevel(RefDataMgr _mgr)
	{
	}
}
