using System.Linq;

/// <summary>
/// The handlers that queued tasks run.
/// </summary>
public static class MKeyHandler
{
    // 完全解锁世界里玩家的下一层楼: args[0] is the world id
    public static void CompletelyUnlockFloor(object[] args)
    {
        var player = EntityManager.Instance.Player;
        var factory = FactoryMgr.Instance.FactoryDic.Values.First(a => FactoryMgr.Instance.GetWorldID(a.FactoryID) == (int) args[0]);
        player.currFloor++;
        var floor = factory.GetFloorInfo(player.currFloor);
        floor.TryUnlock(true);
        floor.TrySkipUnlockTime(UnLockType.Button);
        MsgManager.Instance.SendMsg((int) EventEnum.UnlockFloor, floor);
    }
}
