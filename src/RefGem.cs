/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefGem
{
	public RefGem(RefDataMgr _mgr)
	{
	}
}
