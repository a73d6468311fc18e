/// <summary>
/// Display kinds None, Icon and Text, None being the default.
/// </summary>
public enum TipGuildShowType
{
	None,
	Icon,
	Text
}
