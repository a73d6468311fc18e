using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The floors of every world stand one above the other in the order of their table, FLOOR_HEIGHT
/// apart; a floor's id by position is its place in that order.
/// </summary>
public class FloorManager : Singleton<FloorManager>
{
	public const float FLOOR_HEIGHT = 2f;

	public int GetPrestigeLevel()
	{
		return PlayerData.Instance.GetPrestigeCnt();
	}

	public List<RefFloor> GetFloorList()
	{
		return RefBase.LoadTable<RefFloor>().Cast<RefFloor>().ToList();
	}

	// 座标所在的最高楼层
	public int GetTopFloorIdByWorldPos(Vector3 pos)
	{
		return Mathf.Clamp(Mathf.FloorToInt(pos.y / FLOOR_HEIGHT), 0, GetFloorList().Count - 1);
	}
}
