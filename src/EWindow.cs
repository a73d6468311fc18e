/// <summary>
/// Windows opened by PopupManager.Popup.
/// </summary>
public enum EWindow
{
    ACHIEVEMENT,
    UPGRADE,
    MISSION,
    SHOP
}
