/// <summary>
/// Guide tip kinds None, Upgrade and Page; None is the default.
/// </summary>
public enum TipGuideType
{
	None,
	Upgrade,
	Page
}
