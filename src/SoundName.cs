/// <summary>
/// Sound name enum whose only member is Btn_Main.
/// </summary>
public enum SoundName
{
    Btn_Main
}
