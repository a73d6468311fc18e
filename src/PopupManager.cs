/// <summary>
/// Opens a window by its EWindow name; a name with no window class shows its layout alone.
/// </summary>
public static class PopupManager
{
    public static void Popup(EWindow _window, bool _anim)
    {
        switch (_window)
        {
            case EWindow.ACHIEVEMENT:
                AchievementWindow.Instance.Open();
                break;
            case EWindow.UPGRADE:
                UpgradeWindow.Instance.Open();
                break;
            default:
                UIManager.Instance.ShowObject("UI/" + _window);
                break;
        }
    }
}
