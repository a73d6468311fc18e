// Stand-in for the Unity engine (UnityEngine): ParticleSystem; nothing is drawn, so playing leaves nothing to see.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public void Play() { }
    }
}
