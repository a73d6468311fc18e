namespace Common
{
    /// <summary>
    /// Plays local sound effects by name; there is no audio device, so playing does nothing.
    /// </summary>
    public class AudioManager : Singleton<AudioManager>
    {
        public void PlayLocalAudio(string _name)
        {
        }
    }
}
