/// <summary>
/// Portal message keys, holding only UpdateFloorUnlockCountDown.
/// </summary>
public enum PortalMsg
{
    UpdateFloorUnlockCountDown
}
