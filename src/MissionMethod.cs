/// <summary>
/// Mission methods, None being the default value 0.
/// </summary>
public enum MissionMethod
{
	None,
	Collect,
	Upgrade
}
