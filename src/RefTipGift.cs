/*
 * Holds one row of a tip gift table. LoadByLine parses it column by column and registers it
 * through AddCache, and GetRef fetches a row by index from cacheMap.
 */
using System;
using System.Collections.Generic;

public class RefTipGift : RefBase
{
	public int Index;
	public TipGiftType TipGiftType;
	public string Desc;
	public int times;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
			if(_value == null) return;
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		TipGiftType = (TipGiftType)(Enum.Parse(typeof(TipGiftType), _value["TipGiftType"]));
		// Desc keeps the raw cell text, while a blank times cell becomes 0.
		Desc = _value["Desc"];
		times = string.IsNullOrEmpty(_value["times"]) ? 0 : int.Parse(_value["times"]);

		AddCache(_line, this);
	}



	/// 静态缓存Map
	static public Dictionary<int, RefTipGift> cacheMap;

	/// 获取RefTipGift对象
	static public RefTipGift GetRef(int index)
	{
		return GetRef<RefTipGift, int>(ref cacheMap, index);
	}
}
