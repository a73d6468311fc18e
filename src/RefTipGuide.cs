/*
 * Holds one row of a tip guide table, with its type, icon name, text, display type, duration and
 * system. LoadByLine fills the fields and passes the row to AddCache, and GetRef finds a row by
 * index through cacheMap.
 */
using System;
using System.Collections.Generic;

public class RefTipGuide : RefBase
{
	public int Index;
	public TipGuideType TipGuideType;
	public string IconStr;
	public string Desc;
	public TipGuildShowType TipGuildShowType;
	public float Time;
	public SystemType SystemType;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
			if(_value == null) return;
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		TipGuideType = (TipGuideType)(Enum.Parse(typeof(TipGuideType), _value["TipGuideType"]));
		IconStr = _value["IconStr"];
		Desc = _value["Desc"];
		// Each of the three enum columns must hold a member name. Unlike the numeric columns they
		// have no blank default, and Enum.Parse throws otherwise.
		TipGuildShowType = (TipGuildShowType)(Enum.Parse(typeof(TipGuildShowType), _value["TipGuildShowType"]));
		// float.Parse uses the current culture, so that culture decides which decimal separator
		// Time may contain.
		Time = string.IsNullOrEmpty(_value["Time"]) ? 0 : float.Parse(_value["Time"]);
		SystemType = (SystemType)(Enum.Parse(typeof(SystemType), _value["SystemType"]));

		AddCache(_line, this);
	}



	/// 静态缓存Map
	static public Dictionary<int, RefTipGuide> cacheMap;

	/// 获取RefTipGuide对象
	static public RefTipGuide GetRef(int index)
	{
		return GetRef<RefTipGuide, int>(ref cacheMap, index);
	}
}
