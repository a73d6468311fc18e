using System;
using System.Collections.Generic;

public class RefAchievement : RefBase
{
    /// <summary>
    /// Shared by every instance and null until assigned, so lookups before loading throw.
    /// </summary>
    public static Dictionary<int, RefAchievement> cacheMap;
    public int Index;
    public int WorldID;
    public AchievementType AchievementType;
    public string Desc;
    public int ProductID;
    public int Condition;
    public float Profit;
    public float Difficulty;
}
