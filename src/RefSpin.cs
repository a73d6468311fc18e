/*
 * Holds one row of a spin reward table. LoadByLine parses the row's columns into fields and passes
 * the row to AddCache, and GetRef looks a row up by index through the static cacheMap.
 */
using System;
using System.Collections.Generic;

public class RefSpin : RefBase
{
	public int Index;
	public RewardType RewardType;
	public int Value;
	public int Probability;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
			if(_value == null) return;
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		// RewardType has no blank default: Enum.Parse throws on an empty or unknown name.
		RewardType = (RewardType)(Enum.Parse(typeof(RewardType), _value["RewardType"]));
		Value = string.IsNullOrEmpty(_value["Value"]) ? 0 : int.Parse(_value["Value"]);
		Probability = string.IsNullOrEmpty(_value["Probability"]) ? 0 : int.Parse(_value["Probability"]);

		AddCache(_line, this);
	}



	/// 静态缓存Map
	static public Dictionary<int, RefSpin> cacheMap;

	/// 获取RefSpin对象
	static public RefSpin GetRef(int index)
	{
		return GetRef<RefSpin, int>(ref cacheMap, index);
	}
}
