/// <summary>
/// Six kinds of upgrade, from Common to WheelUpgrade; Common is the default value.
/// </summary>
public enum UpgradeType
{
	Common,
	Epic,
	Room,
	Owned,
	FloorUpgrade,
	WheelUpgrade
}
