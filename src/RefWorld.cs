/*
 * Holds one row of a world table, with its ID, name, factory range, a factory id and a floor
 * count. LoadByLine fills the row and registers it through AddCache, and GetRef looks a row up
 * through cacheMap. An instance can also carry a Data list of worlds, and CurWorld picks from that
 * list the world matching the current world ID in FactoryMgr.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class RefWorld : RefBase
{
	public int Index;
	public int WorldID;
	public string WorldName;
	public int StartFactory;
	public int EndFactory;
	public int factory_id;
	public int floor_count;

	/// 世界列表
	public List<RefWorld> Data;

	/// 当前世界
	public RefWorld CurWorld
	{
		// Returns the first world in Data whose WorldID matches, or null when none matches. Data
		// must be set first, because FirstOrDefault throws on a null source.
		get { return Data.FirstOrDefault(x => x.WorldID == Singleton<FactoryMgr>.Instance.CurWorldID); }
	}

	public RefWorld() { }

	/// <summary>
	/// Does nothing with the manager passed in and leaves Data unset.
	/// </summary>
	public RefWorld(RefDataMgr _mgr) { }

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "Index";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
			if(_value == null) return;
		Index = string.IsNullOrEmpty(_value["Index"]) ? 0 : int.Parse(_value["Index"]);
		WorldID = string.IsNullOrEmpty(_value["WorldID"]) ? 0 : int.Parse(_value["WorldID"]);
		WorldName = _value["WorldName"];
		StartFactory = string.IsNullOrEmpty(_value["StartFactory"]) ? 0 : int.Parse(_value["StartFactory"]);
		EndFactory = string.IsNullOrEmpty(_value["EndFactory"]) ? 0 : int.Parse(_value["EndFactory"]);
		factory_id = string.IsNullOrEmpty(_value["factory_id"]) ? 0 : int.Parse(_value["factory_id"]);
		floor_count = string.IsNullOrEmpty(_value["floor_count"]) ? 0 : int.Parse(_value["floor_count"]);

		AddCache(_line, this);
	}



	/// 静态缓存Map
	static public Dictionary<int, RefWorld> cacheMap;

	/// 获取RefWorld对象
	static public RefWorld GetRef(int worldID)
	{
		return GetRef<RefWorld, int>(ref cacheMap, worldID);
	}
}
