/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefWzIdiomOtherInfo
{
	public RefWzIdiomOtherInfo(RefDataMgr _mgr)
	{
	}
}
