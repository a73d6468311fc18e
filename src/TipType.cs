/// <summary>
/// Tip categories Gift, Guide and News; Gift is value 0.
/// </summary>
public enum TipType
{
	Gift,
	Guide,
	News
}
