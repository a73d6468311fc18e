/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefPipe
{
	public RefPipe(RefDataMgr _mgr)
	{
	}
}
