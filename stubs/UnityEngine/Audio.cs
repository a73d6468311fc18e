// Stand-in for the Unity engine (UnityEngine): AudioSource and AudioClip; there is no sound device, calls only keep state.
namespace UnityEngine
{
    // A blank placeholder clip (Resources.Load<AudioClip> gives one for any path).
    public sealed class AudioClip : Object
    {
        public float length => 0f;
    }

    public sealed class AudioSource : Behaviour
    {
        private bool m_Playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;

        // A looping source plays until stopped; a single play of a placeholder clip (length 0) is over at once.
        public bool isPlaying => m_Playing && loop && clip != null;

        public void Play() => m_Playing = true;
        public void Stop() => m_Playing = false;
        public void Pause() => m_Playing = false;
        public void UnPause() => m_Playing = true;
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
}
