/// <summary>
/// Plays the game's sound effects; there is no audio device, so playing does nothing.
/// </summary>
public static class SoundManager
{
    public static void PlayEffect(MUSIC _music, bool _loop, bool _force)
    {
    }
}
