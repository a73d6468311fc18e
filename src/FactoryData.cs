public static class FactoryData
{
    /// <summary>
    /// Rederives the unlock state of every factory's floors.
    /// </summary>
    public static void FloorListUnlockUpdate()
    {
        foreach (FactoryInfo factoryInfo in FactoryMgr.Instance.FactoryDic.Values)
        {
            factoryInfo.RefreshFloorState();
        }
    }
}
