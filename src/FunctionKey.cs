/// <summary>
/// Message keys on MsgManager.
/// </summary>
public enum FunctionKey
{
	FloorUpgrade,
	UpgradeRefresh,
	ChangePage
}
