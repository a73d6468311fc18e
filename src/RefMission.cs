/*
 * Row type for the mission table, holding its type, method, condition and reward fields.
 */
using System.Collections.Generic;

public class RefMission : RefBase
{
    public static Dictionary<int, RefMission> cacheMap;
    public int MissionId;
    public MissionType MissionType;
    public MissionMethod MissionMethod;
    public int FactorId;
    public int Condition;
    public string Desc;
    public RewardType RewardType;
    public int RewardValue;
}
