/// <summary>
/// A factory's saved data: extra offline seconds, collect offset and CEO level.
/// </summary>
public class FactoryInfoData
{
	public double passiveTime;

	public int offsetCollectTime;

	public int factoryCEOLvl;
}
