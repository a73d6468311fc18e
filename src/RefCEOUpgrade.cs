/*
 * Row type for a table keyed by Index: each line parses Index as int and Produce as float, empty
 * cells giving 0, then registers the row with AddCache.
 */
using System;
using System.Collections.Generic;

public class RefCEOUpgrade : RefBase
{
	public int Index;
	public float Produce;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		Produce = string.IsNullOrEmpty(_value["Produce"]) ? 0 : float.Parse(_value["Produce"]);

		AddCache(_line, this);
	}
}
