public class TimeWarpGroup : ShopGroupView
{
	/// <summary>
	/// Runs in place of the base version, even when called through a ShopGroupView reference.
	/// </summary>
	public override void RefreshList()
	{
	}
}
