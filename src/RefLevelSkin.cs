/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefLevelSkin
{
	public RefLevelSkin(RefDataMgr _mgr)
	{
	}
}
