/// <summary>
/// Enum with one daily mission kind, UnlockNewFloor, value 0.
/// </summary>
public enum DailyMissionType
{
    UnlockNewFloor
}
