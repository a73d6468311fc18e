/*
 * Sound type enum whose only member is Sound_AchieveOpen.
 */
namespace Common
{
    public enum SoundType
    {
        Sound_AchieveOpen
    }
}
