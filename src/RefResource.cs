/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefResource
{
	public RefResource(RefDataMgr _mgr)
	{
	}
}
