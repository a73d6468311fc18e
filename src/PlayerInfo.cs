using System.Collections.Generic;

/// <summary>
/// The player's factories by id.
/// </summary>
public class PlayerInfo
{
	public Dictionary<int, FactoryInfo> FactoryInfoDic
	{
		get { return Singleton<FactoryMgr>.Instance.FactoryDic; }
	}
}
