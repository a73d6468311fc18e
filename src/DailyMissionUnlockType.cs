/// <summary>
/// Two unlock kinds, Tap and Stack; Tap is the default value 0.
/// </summary>
public enum DailyMissionUnlockType
{
    Tap,
    Stack
}
