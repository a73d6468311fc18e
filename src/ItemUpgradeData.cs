/// <summary>
/// The level of one CEO upgrade item, Index into CEOUpgradeConfig.refCEOUpgradeList.
/// </summary>
public class ItemUpgradeData
{
	public int Index;

	public int CurLevel;
}
