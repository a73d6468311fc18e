/// <summary>
/// Holds one process-wide gold display multiple in a static field, starting at 1.
/// </summary>
public static class CacheData
{
    // 金币显示倍率
    public static double GoldDisplayMultiple = 1;
}
