using UnityEngine.UI;

/// <summary>
/// Opens a window by its EWindow name; a name with no window class shows its layout alone, which
/// its btnClose hides.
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
                Button btnClose = UIManager.Instance.ShowObject("UI/" + _window).transform.Find("btnClose").GetComponent<Button>();
                btnClose.onClick.RemoveAllListeners();
                btnClose.onClick.AddListener(() => UIManager.Instance.HideObject("UI/" + _window));
                break;
        }
    }
}
