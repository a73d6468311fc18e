/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefWzIdiomTypeset
{
	public RefWzIdiomTypeset(RefDataMgr _mgr)
	{
	}
}
