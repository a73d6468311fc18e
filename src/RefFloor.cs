/*
 * Row type for the floor table: LoadByLine converts one row of string cells into typed fields,
 * treating empty numeric cells as 0, and then registers the row through AddCache.
 */
using System;
using System.Collections.Generic;

public class RefFloor : RefBase
{
    public static Dictionary<int, RefFloor> cacheMap;
    public int FloorID;
    public string FloorName;
    public int Factory;
    public int GrindRate;
    public float UnlockTime;
    public FactoryType FactoryType;
    public int ProductID;
    public ProductType ProductType;
    public int TipModel;
    public int StartLevel;
    public bool IsAdUnlock;
    public int MaxPrestigeLevel;
    public double PrestigeProfit;
    public int MaxLevel;
    public double UnlockCost;
    public double UpgradeCost;

    /// 获取第一列Key名称
    public override string GetFirstKeyName() { return "FloorID"; }

    /// 加载每一行
    public override void LoadByLine(Dictionary<string, string> _value, int _line)
    {
        // An empty numeric cell becomes 0 instead of throwing, so blank columns are allowed; a
        // non-numeric cell still throws.
        FloorID = string.IsNullOrEmpty(_value["FloorID"]) ? 0 : int.Parse(_value["FloorID"]);
        FloorName = _value["FloorName"];
        Factory = string.IsNullOrEmpty(_value["Factory"]) ? 0 : int.Parse(_value["Factory"]);
        GrindRate = string.IsNullOrEmpty(_value["GrindRate"]) ? 0 : int.Parse(_value["GrindRate"]);
        // float.Parse follows the current culture, so "1.5" fails where the decimal separator is a
        // comma.
        UnlockTime = string.IsNullOrEmpty(_value["UnlockTime"]) ? 0 : float.Parse(_value["UnlockTime"]);
        // The enum columns have no empty check: a blank or unknown FactoryType or ProductType cell
        // throws.
        FactoryType = (FactoryType)(Enum.Parse(typeof(FactoryType), _value["FactoryType"]));
        ProductID = string.IsNullOrEmpty(_value["ProductID"]) ? 0 : int.Parse(_value["ProductID"]);
        ProductType = (ProductType)(Enum.Parse(typeof(ProductType), _value["ProductType"]));
        TipModel = string.IsNullOrEmpty(_value["TipModel"]) ? 0 : int.Parse(_value["TipModel"]);
        StartLevel = string.IsNullOrEmpty(_value["StartLevel"]) ? 0 : int.Parse(_value["StartLevel"]);
        // Only the exact text "1" gives true; "0", "true" and an empty cell all give false.
        IsAdUnlock = _value["IsAdUnlock"] == "1";
        MaxPrestigeLevel = string.IsNullOrEmpty(_value["MaxPrestigeLevel"]) ? 0 : int.Parse(_value["MaxPrestigeLevel"]);
        // PrestigeProfit and the two costs are parsed as double, and an empty cell becomes 0.
        PrestigeProfit = string.IsNullOrEmpty(_value["PrestigeProfit"]) ? 0 : double.Parse(_value["PrestigeProfit"]);
        MaxLevel = string.IsNullOrEmpty(_value["MaxLevel"]) ? 0 : int.Parse(_value["MaxLevel"]);
        UnlockCost = string.IsNullOrEmpty(_value["UnlockCost"]) ? 0 : double.Parse(_value["UnlockCost"]);
        UpgradeCost = string.IsNullOrEmpty(_value["UpgradeCost"]) ? 0 : double.Parse(_value["UpgradeCost"]);

        // Called after every field is set.
        AddCache(_line, this);
    }
}
