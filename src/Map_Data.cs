/*
 * Row type for a page/value table: LoadByLine fills one row from its cells and registers it with
 * AddCache; Items gathers what LoadTable returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class Map_Data : RefBase
{
	public int page;
	public int value;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "page";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
		// Empty cells become 0; a missing column throws KeyNotFoundException, non-numeric text
		// FormatException.
		page = string.IsNullOrEmpty(_value["page"]) ? 0 : int.Parse(_value["page"]);
		value = string.IsNullOrEmpty(_value["value"]) ? 0 : int.Parse(_value["value"]);

		AddCache(_line, this);
	}

	/// 所有行
	public static List<Map_Data> Items
	{
		get { return LoadTable<Map_Data>().Cast<Map_Data>().ToList(); }
	}
}
