/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefRose
{
	public RefRose(RefDataMgr _mgr)
	{
	}
}
