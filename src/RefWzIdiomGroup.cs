/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefWzIdiomGroup
{
	public RefWzIdiomGroup(RefDataMgr _mgr)
	{
	}
}
