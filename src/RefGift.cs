/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefGift
{
	public RefGift(RefDataMgr _mgr)
	{
	}
}
