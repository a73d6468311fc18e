/// <summary>
/// The growth of one prestige level.
/// </summary>
public class GrowthLogInfo
{
	public double Profit;
}
