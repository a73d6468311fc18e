/*
 * Row type for the CEO table; LoadByLine reads its columns and registers the row through AddCache.
 */
using System;
using System.Collections.Generic;

public class RefCEO : RefBase
{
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

    /// 获取第一列Key名称
    public override string GetFirstKeyName() { return "Index"; }

    /// 加载每一行
    public override void LoadByLine(Dictionary<string, string> _value, int _line)
    {
        // Only Index, Name and Cost are read, so Skills, Probability, Icon, Desc, BuildingID and
        // BuildingName keep their default values of null or 0.
        Index = int.Parse(_value["Index"]);
        Name = _value["Name"];
        Cost = int.Parse(_value["Cost"]);
        AddCache(_line, this);
    }
}
