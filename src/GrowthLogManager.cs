using UnityEngine;

/// <summary>
/// The growth each prestige level gives: profit, and properties kept in their range.
/// </summary>
public class GrowthLogManager : Singleton<GrowthLogManager>
{
	/// 没有声望时为null
	public GrowthLogInfo GetGrowthLog(int prestigeLv)
	{
		return prestigeLv > 0 ? new GrowthLogInfo { Profit = prestigeLv + 1 } : null;
	}

	public int GetIntPropertyInRange(int prestigeLv, int value, int min, int max, string key)
	{
		return Mathf.Clamp(value, min, max);
	}

	public float GetPropertyInRange(int prestigeLv, float value, float min, string key)
	{
		return Mathf.Max(value, min);
	}
}
