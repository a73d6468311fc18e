/*
 * Row type for the map table: LoadByLine reads each column, defaults empty numeric cells to 0, and
 * registers the row through AddCache.
 */
using System;
using System.Collections.Generic;

public class RefMap : RefBase
{
    public static Dictionary<int, RefMap> cacheMap;
    public int Index;
    public string MapName;
    public bool ShowZoo;
    public FactoryType FactoryType;
    public int factory_id;
    public int floor_count;

    /// 获取第一列Key名称
    public override string GetFirstKeyName() { return "Index"; }

    /// 加载每一行
    public override void LoadByLine(Dictionary<string, string> _value, int _line)
    {
        // An empty Index cell becomes 0.
        Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
        MapName = _value["MapName"];
        // ShowZoo is true only when the cell is exactly "1".
        ShowZoo = _value["ShowZoo"] == "1";
        // Not guarded against empty cells, so a missing FactoryType throws.
        FactoryType = (FactoryType)(Enum.Parse(typeof(FactoryType), _value["FactoryType"]));
        factory_id = string.IsNullOrEmpty(_value["factory_id"]) ? 0 : int.Parse(_value["factory_id"]);
        floor_count = string.IsNullOrEmpty(_value["floor_count"]) ? 0 : int.Parse(_value["floor_count"]);

        // Called after every field is set.
        AddCache(_line, this);
    }
}
