/// <summary>
/// Plays a sound when made; there is no audio device, so it does nothing.
/// </summary>
public class SoundTask
{
    public SoundTask(SoundName _name, bool _loop)
    {
    }
}
