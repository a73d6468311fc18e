/*
 * Tracks one boost of a given BoostType, holding a total and a last time as longs, a float
 * multiple, an offset and an inUse flag.
 */
using Melberex;
using UnityEngine;
using UnityEngine.UI;

public class BoostTimer
{
	public BoostType type;

	/// <summary>
	/// Both key constants end with an underscore, so they read as prefixes rather than whole keys.
	/// </summary>
	private const string TOTAL_TIME_KEY = "BoostTotalTime_";

	private long m_totalTime;

	private const string LAST_TIME_KEY = "BoostLastTime_";

	private long m_lastTime;

	public string iconStr;

	public long OffsetTime;

	public float multiple;

	private float curTime;

	private float refreshTime;

	public bool inUse;

	public long TotalTime
	{
		get
		{
			return 0L;
		}
		set
		{
		}
	}

	public long LastTime
	{
		get
		{
			return 0L;
		}
		set
		{
		}
	}

	public void Update()
	{
	}

	public void AddTime(long addTime)
	{
	}

	public void CountTime()
	{
	}

	public void QuitGame()
	{
	}

	public long GetChange()
	{
		return 0L;
	}
}
