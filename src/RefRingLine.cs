/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefRingLine
{
	public RefRingLine(RefDataMgr _mgr)
	{
	}
}
