/// <summary>
/// System kinds: None as default and FortunePrize.
/// </summary>
public enum SystemType
{
	None,
	FortunePrize
}
