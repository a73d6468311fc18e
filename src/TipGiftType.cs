/// <summary>
/// Gift tip kinds: None as 0, then four named gifts.
/// </summary>
public enum TipGiftType
{
	None,
	Gold,
	RocketShip,
	DoubleTap,
	IndipendentWheel
}
