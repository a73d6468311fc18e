/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefWzIdiomName
{
	public RefWzIdiomName(RefDataMgr _mgr)
	{
	}
}
