/*
 * Row type for a table keyed by floor_id with a double coef; empty cells become 0 and each row is
 * registered with AddCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class RefFloorCoef : RefBase
{
	public int floor_id;
	public double coef;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "floor_id";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
		floor_id = string.IsNullOrEmpty(_value["floor_id"]) ? 0 : int.Parse(_value["floor_id"]);
		coef = string.IsNullOrEmpty(_value["coef"]) ? 0 : double.Parse(_value["coef"]);

		AddCache(_line, this);
	}

	/// 所有行
	public static List<RefFloorCoef> Items
	{
		// Each read calls LoadTable and builds a new list; keep the result instead of reading
		// Items inside a loop.
		get { return LoadTable<RefFloorCoef>().Cast<RefFloorCoef>().ToList(); }
	}
}
