/// <summary>
/// Message keys; UIMAIN registers its MoneyFly handler with MsgManager under this enum.
/// </summary>
public enum EventKey
{
	MoneyFly,
	OpenOffTimeGainView
}
