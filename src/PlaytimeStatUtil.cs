using UnityEngine;

/// <summary>
/// Play time statistics.
/// </summary>
public class PlaytimeStatUtil
{
	public static void AddTimeStat(int productID, float time)
	{
		Debug.Log($"time stat {productID} {time}");
	}

	/// 已玩的分钟数
	public int GetLogPlayMnt()
	{
		return (int)(Time.realtimeSinceStartup / 60f);
	}
}
