/*
 * Holds one row of a news tip table, with Title and Desc copied as raw text. LoadByLine fills the
 * row and registers it through AddCache, and GetRef finds it by index.
 */
using System;
using System.Collections.Generic;

public class RefTipNews : RefBase
{
	public int Index;
	public string Title;
	public string Desc;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
			if(_value == null) return;
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		Title = _value["Title"];
		Desc = _value["Desc"];

		AddCache(_line, this);
	}



	/// 静态缓存Map
	static public Dictionary<int, RefTipNews> cacheMap;

	/// 获取RefTipNews对象
	static public RefTipNews GetRef(int index)
	{
		return GetRef<RefTipNews, int>(ref cacheMap, index);
	}
}
