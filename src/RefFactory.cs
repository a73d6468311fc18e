/*
 * Row type for a table keyed by FactoryType: each line parses its cells into the fields and
 * registers the row with AddCache.
 */
using System;
using System.Collections.Generic;

public class RefFactory : RefBase
{
	/// 静态缓存Map
	public static Dictionary<FactoryType, RefFactory> cacheMap;
	public FactoryType FactoryType;
	public string FactoryName;
	public int factory_id;
	public int factory_num;
	public int achivement;
	public int floor_num;
	public float BaseIncome;
	public float IncreaseRate;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "FactoryType";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
		// Needs an exact, case-sensitive member name or a number; an empty or unknown cell throws,
		// unlike the numeric columns, which map empty to 0.
		FactoryType = (FactoryType)(Enum.Parse(typeof(FactoryType), _value["FactoryType"]));
		// Kept as the raw cell text, so an empty cell stays an empty string.
		FactoryName = _value["FactoryName"];
		factory_id = string.IsNullOrEmpty(_value["factory_id"]) ? 0 : int.Parse(_value["factory_id"]);
		factory_num = string.IsNullOrEmpty(_value["factory_num"]) ? 0 : int.Parse(_value["factory_num"]);
		achivement = string.IsNullOrEmpty(_value["achivement"]) ? 0 : int.Parse(_value["achivement"]);
		floor_num = string.IsNullOrEmpty(_value["floor_num"]) ? 0 : int.Parse(_value["floor_num"]);
		// float.Parse follows the current culture's decimal separator when reading these cells.
		BaseIncome = string.IsNullOrEmpty(_value["BaseIncome"]) ? 0 : float.Parse(_value["BaseIncome"]);
		IncreaseRate = string.IsNullOrEmpty(_value["IncreaseRate"]) ? 0 : float.Parse(_value["IncreaseRate"]);

		AddCache(_line, this);
	}
}
