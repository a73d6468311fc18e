using System;
using System.Collections.Generic;

public class RefCEO : RefBase
{
    /// <summary>
    /// Every RefCEO shares this one map, which starts out null.
    /// </summary>
    public static Dictionary<int, RefCEO> cacheMap;
    public int Index;
    public string Name;
    public string Skills;
    public int Probability;
    public int Cost;
    public string Icon;
    public string Desc;
    public int BuildingID;
    public string BuildingName;
}
