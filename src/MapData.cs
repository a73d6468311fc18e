/// <summary>
/// Map-wide values of the factory views.
/// </summary>
public static class MapData
{
    // 首层楼在此等级之前显示提示
    public const int FloorUnlockLevel = 5;

    public static float Speed { get; set; } = 1f;

    /// <summary>
    /// Products are numbered by the level that makes them, so a floor at level 3 makes product 4 next.
    /// </summary>
    public static int GetNextFloorProductID(int level)
    {
        return level + 1;
    }
}
