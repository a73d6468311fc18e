/*
 * Holds game-wide settings on one singleton, and ceoConfigList builds a new list from the cached
 * RefCEO table rows each time it is read.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Game settings.
/// </summary>
public class GameConfig : Singleton<GameConfig>
{
	// 解锁的世界数
	public const int UnlockWorldCoef = 2;

	// 下一个开放的CEO等级
	public const int CEOLevelNextOpen = 5;

	// 离线收益倍数
	public float IdleInactivity = 1f;

	// 弹出离线收益的最低金币
	public double RemoveAdsTips = 100;

	/// <summary>
	/// The length of its needKeys array is the floor limit that GameDataControl.CanPlayNext checks.
	/// </summary>
	public GlobalConfig globalConfig = new GlobalConfig();

	// CEO配置
	public List<RefCEO> ceoConfigList => RefBase.LoadTable<RefCEO>().Cast<RefCEO>().ToList();

	// CEO按钮间隔
	public int ceoRefreshInterval = 1;
}
