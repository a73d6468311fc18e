using System.Collections.Generic;

/// <summary>
/// Keeps what has been spawned by rank.
/// </summary>
public class BalanceSpawnMana : Singleton<BalanceSpawnMana>
{
    public List<ManaFloorInfo> spawnList = new List<ManaFloorInfo>();

    public void SpawnRank(ManaFloorInfo _info, SpawnType _type, bool _anim)
    {
        spawnList.Add(_info);
    }
}
