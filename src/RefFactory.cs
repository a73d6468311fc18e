using System;
using System.Collections.Generic;

public class RefFactory : RefBase
{
	/// 静态缓存Map
	public static Dictionary<FactoryType, RefFactory> cacheMap;
	public FactoryType FactoryType;
	public string FactoryName;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "FactoryType";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
		FactoryType = (FactoryType)(Enum.Parse(typeof(FactoryType), _value["FactoryType"]));
		FactoryName = _value["FactoryName"];

		AddCache(_line, this);
	}
}
