/// <summary>
/// UIs opened by UIManager.OpenUI.
/// </summary>
public enum UIName
{
    Battle,
    PopShareSoundTip,
    TimeWarp
}
