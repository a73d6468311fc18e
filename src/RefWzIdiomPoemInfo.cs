/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefWzIdiomPoemInfo
{
	public RefWzIdiomPoemInfo(RefDataMgr _mgr)
	{
	}
}
