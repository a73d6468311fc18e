/// <summary>
/// The handlers that queued tasks run.
/// </summary>
public static class MKeyHandler
{
    // 完全解锁当前世界的楼层
    public static void CompletelyUnlockFloor(object[] args)
    {
    }
}
