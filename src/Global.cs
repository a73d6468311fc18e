using UnityEngine;

/// <summary>
/// 全局数据: the player's cached data and the positions of the worlds' floors.
/// </summary>
public static class Global
{
    public static CacheUserData CacheUserData = new CacheUserData();

    // 世界第一层楼的位置
    public static Vector3 GetFloorPos(int worldId)
    {
        var floors = FloorManager.Instance.GetFloorList();
        var index = floors.FindIndex(a => FactoryMgr.Instance.GetWorldID(a.Factory) == worldId);
        return new Vector3(0, Mathf.Max(index, 0) * FloorManager.FLOOR_HEIGHT, 0);
    }
}
