using Common;
using UnityEngine;

/// <summary>
/// Plays the game's sounds; there is no audio device, so playing does nothing.
/// </summary>
public class AudioMgr : MonoBehaviour
{
    public void PlaySound(SoundType _type)
    {
    }
}
