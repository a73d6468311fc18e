/*
 * Holds one row of an upgrade table: its world, type, display texts, base cost, profit settings,
 * maximum, rates and floor type. LoadByLine parses each column into a field and passes the row to
 * AddCache, and GetRef looks a row up by index through the static cacheMap.
 */
using System;
using System.Collections.Generic;

public class RefUpgrade : RefBase
{
	public int Index;
	public int WorldID;
	public UpgradeType UpgradeType;
	public string Name;
	public string Icon;
	public string Desc;
	public int BaseCost;
	public float Profit;
	public ProfitType ProfitType;
	public int Max;
	public float GrindRate;
	public float ProfitRate;
	public FloorType FloorType;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
			if(_value == null) return;
		// A blank numeric cell defaults to 0, but int.Parse and float.Parse still throw on text
		// that is not a number.
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		WorldID = string.IsNullOrEmpty(_value["WorldID"]) ? 0 : int.Parse(_value["WorldID"]);
		UpgradeType = (UpgradeType)(Enum.Parse(typeof(UpgradeType), _value["UpgradeType"]));
		Name = _value["Name"];
		Icon = _value["Icon"];
		Desc = _value["Desc"];
		BaseCost = string.IsNullOrEmpty(_value["BaseCost"]) ? 0 : int.Parse(_value["BaseCost"]);
		Profit = string.IsNullOrEmpty(_value["Profit"]) ? 0 : float.Parse(_value["Profit"]);
		ProfitType = (ProfitType)(Enum.Parse(typeof(ProfitType), _value["ProfitType"]));
		Max = string.IsNullOrEmpty(_value["Max"]) ? 0 : int.Parse(_value["Max"]);
		GrindRate = string.IsNullOrEmpty(_value["GrindRate"]) ? 0 : float.Parse(_value["GrindRate"]);
		// ProfitRate must be present: unlike the other numeric columns, a blank cell is not mapped
		// to 0, and float.Parse throws on it.
		ProfitRate = float.Parse(_value["ProfitRate"]);
		// UpgradeType, ProfitType and FloorType must each name an existing enum member, or
		// Enum.Parse throws.
		FloorType = (FloorType)(Enum.Parse(typeof(FloorType), _value["FloorType"]));

		AddCache(_line, this);
	}



	/// 静态缓存Map
	static public Dictionary<int, RefUpgrade> cacheMap;

	/// 获取RefUpgrade对象
	static public RefUpgrade GetRef(int index)
	{
		return GetRef<RefUpgrade, int>(ref cacheMap, index);
	}
}
