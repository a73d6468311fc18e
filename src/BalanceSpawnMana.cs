/// <summary>
/// Spawns by rank: one animal at once on each working floor of the shown factory.
/// </summary>
public class BalanceSpawnMana : Singleton<BalanceSpawnMana>
{
    public void SpawnRank(ManaFloorInfo _info, SpawnType _type, bool _anim)
    {
        foreach (FloorInfo floor in FactoryMgr.Instance.GetCurrentFactory().FloorInfoList)
            if (floor.State == FloorState.Upgrade) floor.AddDog();
    }
}
