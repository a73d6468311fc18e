/// <summary>
/// Mission categories None, Daily and Achievement; None is 0.
/// </summary>
public enum MissionType
{
	None,
	Daily,
	Achievement
}
