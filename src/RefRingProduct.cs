/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefRingProduct
{
	public RefRingProduct(RefDataMgr _mgr)
	{
	}
}
