/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefTip
{
	public RefTip(RefDataMgr _mgr)
	{
	}
}
