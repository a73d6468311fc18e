/*
 * Holds one factory's runtime state: a coin balance kept in PlayerPrefs, the multipliers handed to
 * Init, and a dictionary of FloorInfo objects built from the RefFloor rows whose Factory matches
 * this factory. Init must run before anything else, because it builds floorDic, loads the coin
 * balance and finds the scene's FactoryView, and most other members read floorDic. Update passes
 * the speed multiplier on to every floor, and SaveData writes the coin balance and then each
 * floor. CoinPerSecondIncome is scaled by the boost speed into FloorsPerSecondIncome, and
 * OffTimeGain turns the unboosted rate back into an offline reward that it reports by message.
 * DoGiveCoin pays from a separately stored total rate, and AddCoin can raise the achievement popup
 * and the money-fly event.
 */
using Data;
using SampleView;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 各个工厂的当前数据
/// </summary>
public partial class FactoryInfo
{
	public float[] PathTarget;

	private double m_coin;

	public int m_sid;

	public int MaxFloorLevel => MAX_FLOOR_LEVEL;
	public ItemState State { get; private set; }
	public double FloorsPerSecondIncome { get; private set; }

	private Dictionary<int, FloorInfo> floorDic;
	private List<ProductInfo> totalProductList;

	public double Coin
	{
		get => m_coin;
		set => m_coin = value;
	}

	public int SID
	{
		get => m_sid;
		set => m_sid = value;
	}

	public int FactoryID => RefFactory.factory_id;

	private const string FACTORY_COIN_KEY = "FACTORY_COIN_KEY";

	public const int MAX_FLOOR_LEVEL = 25;

	public const int MAX_FLOOR_COUNT = 10;

	public Dictionary<int, FloorInfo> FloorDic => floorDic;

	public List<ProductInfo> TotalProductList => totalProductList;

	// 按楼层顺序
	public List<FloorInfo> FloorInfoList => floorDic.Values.ToList();

	public RefFactory RefFactory { get; private set; }

	public RefWorld RefWorld { get; private set; }

	// 工厂的成本倍数和楼层总成本
	public double CostMul { get; private set; }

	public double FloorCost { get; private set; }

	// 收益倍数
	public double ProfitMul { get; private set; }

	public FactoryInfoData FactoryInfoData { get; private set; }

	public FactoryUpgradeData FactoryUpgradeData { get; private set; }

	// 工厂视图
	public FactoryView Factory { get; private set; }

	public double CoinPerSecondIncome { get; set; }

	public double CoinPerCollect { get; set; }

	// 所有工厂每秒的总收益
	private double m_maxSecondCoinIncome;

	// 一次收集所覆盖的秒数
	public double passiveTime => Singleton<FactoryMgr>.Instance.GetCollectTime() / Singleton<FactoryMgr>.Instance.GetBoostSpeedMul();

	public float SpeedMul => Singleton<FactoryMgr>.Instance.GetBoostSpeedMul();

	/// <summary>
	/// Enumerable.Max throws InvalidOperationException if floorDic is empty, so this factory needs
	/// at least one RefFloor row.
	/// </summary>
	public int FloorMaxID => floorDic.Keys.Max();

	// 下一个要解锁的楼层
	public int CurrentFloorItemID => GetUnlockFloorCount() + 1;

	public int ProductID => FactoryID.ProductID();

	public float ProductSpeed => SpeedMul;

	public void Init(RefFactory _refFactory, RefWorld _refWorld, double _costMul, double _floorCost, double _profitMul)
	{
		RefFactory = _refFactory;
		RefWorld = _refWorld;
		CostMul = _costMul;
		FloorCost = _floorCost;
		ProfitMul = _profitMul;
		m_sid = _refFactory.factory_id;
		// Reads the balance under the same key SaveData writes, and starts from 0 when nothing has
		// been saved yet.
		m_coin = double.Parse(PlayerPrefs.GetString(GetSaveKey(FACTORY_COIN_KEY), "0"));
		State = ItemState.Unlock;
		FactoryInfoData = new FactoryInfoData();
		FactoryUpgradeData = new FactoryUpgradeData();
		// Needs a scene object at the path "Factory/<FactoryID>" that carries a FactoryView
		// component.
		Factory = GameObject.Find("Factory/" + FactoryID).GetComponent<FactoryView>();
		InitFloorInfoDic(RefBase.LoadTable<RefFloor>().Cast<RefFloor>().Where(x => x.Factory == FactoryID).ToList());
	}

	public FloorInfo GetFloorInfo(int index)
	{
		// Takes a zero-based index, so index 0 reads floor ID 1; a missing key throws
		// KeyNotFoundException.
		return floorDic[index + 1];
	}

	public void OnSaveGame()
	{
		SaveData();
	}

	public void UpdateMoney()
	{
		ProfitMul = Singleton<FactoryMgr>.Instance.ProfitMul;
		// Picks up the manager's current profit multiplier and then rescales the floor income by
		// the boost speed.
		RefreshSecondIncome();
	}

	public double GetCurrentSecondIncome()
	{
		return CoinPerSecondIncome;
	}

	/// <summary>
	/// Adds this factory's income to the total again, from its unlocked floors.
	/// </summary>
	public void RefreshSecondCoinIncome()
	{
		CoinPerSecondIncome = 0;
		// Clears the local rate before the message goes out, so the value stays 0 until something
		// sets CoinPerSecondIncome again.
		MsgManager.Instance.SendMsg("OnTrySetTotalSecondIncome", GetUnlockFloorCount(), FactoryID);
	}

	public void RefreshMaxSecondCoinIncome(double _income)
	{
		m_maxSecondCoinIncome = _income;
	}

	/// <summary>
	/// Pays the total income per second for the seconds given.
	/// </summary>
	public void DoGiveCoin(double _time, bool _isFly)
	{
		// For example, 30 seconds at a stored rate of 5 gives 150. The fly path goes through
		// AddCoin for the popup and fly-effect checks, and the other path only adds to Coin.
		double gain = _time * m_maxSecondCoinIncome;
		if (_isFly)
		{
			AddCoin(gain);
		}
		else
		{
			Coin += gain;
		}
	}

	public void Update(float speedMul = 1f)
	{
		foreach (FloorInfo floorInfo in floorDic.Values)
		{
			floorInfo.Update(speedMul);
		}
	}

	private string GetSaveKey(object key)
	{
		// The SID in the key keeps each factory's saved entries apart, e.g.
		// "FACTORY_COIN_KEY_1001_FACTORY_COIN_KEY".
		return key + "_" + m_sid + "_" + FACTORY_COIN_KEY;
	}

	public void SaveData()
	{
		// Saves the coin balance first, then each floor stores its own data.
		PlayerPrefs.SetString(GetSaveKey(FACTORY_COIN_KEY), m_coin.ToString());
		foreach (FloorInfo floorInfo in floorDic.Values)
		{
			floorInfo.SaveData();
		}
	}

	private void InitFloorInfoDic(List<RefFloor> refFloorList)
	{
		floorDic = new Dictionary<int, FloorInfo>();
		foreach (RefFloor refFloor in refFloorList)
		{
			FloorInfo floorInfo = new FloorInfo(refFloor, this);
			floorInfo.Init();
			// Keys are the table's FloorID values, so a duplicate FloorID for one factory makes
			// Add throw.
			floorDic.Add(refFloor.FloorID, floorInfo);
		}
	}

	public FloorInfo GetFloorInfoFromID(int floorID)
	{
		return null;
	}

	/// <summary>
	/// 刷新收益
	/// </summary>
	public void RefreshProfit()
	{

	}

	/// <summary>
	/// 刷新解锁状态
	/// </summary>
	public void RefreshFloorState()
	{

	}

	public void RefreshFloorData()
	{

	}

	public bool IsCurrentChooseFactory()
	{
		return DataMgr.Instance.CurrentSelectedSID == m_sid;
	}

	public void CollectCoin()
	{

	}

	public void AddCoin(double gain)
	{
		Coin += gain;

		// 工厂盈利第一次达到1000,立刻弹出成就窗口的提示
		if (Coin >= 1000 && !DataManager2020Mgr.Instance.WorldMoneyMgr.isHasCompleteOpen[(int)RefFactory.FactoryType])
		{
			PopupManager.Popup(EWindow.ACHIEVEMENT, true);
			// Coin is narrowed to float for the achievement window.
			AchievementWindow.Instance.ShowComplete(RefFactory.FactoryType, (float)Coin);
		}

		// If current factory add flyEffect
		if (IsCurrentChooseFactory())
		{
			MsgManager.Instance.SendMsg(EventKey.MoneyFly);
		}
	}

	public void RefreshSecondIncome()
	{
		// For example, a base rate of 40 with a boost of 2 gives 80.
		FloorsPerSecondIncome = CoinPerSecondIncome * SpeedMul;
	}

	#region 公共属性
	//新产品数据
	public ProductInfo GetProductInfo()
	{

		return null;
	}

	/// <summary>
	/// 获取已解锁的最后一层楼数据
	/// </summary>
	public FloorInfo GetLastFloor(bool isUnlock = true)
	{
		FloorInfo floorInfo = null;
		// Reads the player's stored FactoryInfo for this FactoryID rather than this instance's own
		// unlock count.
		var currentFloorItemID = GameDB.Player.PlayerInfo.FactoryInfoDic[FactoryID].CurrentFloorItemID;

		if (currentFloorItemID > FloorMaxID)
		{
			// Past the highest floor ID, the highest floor is returned whether or not it is
			// unlocked.
			return floorDic[FloorMaxID];
		}
		else
		{
			var floorInfoDic = floorDic.Where(x => x.Value.IsUnLock()).ToDictionary(x => x.Key, x => x.Value);

			if (floorInfoDic.Count > 0)
			{
				if (floorInfoDic.Count > FloorsInfo.BuildingViewCount)
				{
					// The result is capped at the last floor the building view shows, e.g. 7
					// unlocked floors with BuildingViewCount 5 gives the fifth. With no unlocked
					// floors the method returns null.
					floorInfo = floorInfoDic.ElementAt(FloorsInfo.BuildingViewCount - 1).Value;
				}
				else
				{
					floorInfo = floorInfoDic.ElementAt(floorInfoDic.Count - 1).Value;
				}
			}
		}

		return floorInfo;
	}

	public void OffTimeGain(long offTime)
	{
		// Dividing by SpeedMul undoes the boost applied in RefreshSecondIncome, leaving the base
		// per-second rate.
		var secondIncome = FloorsPerSecondIncome / SpeedMul;
		// Treats offTime as milliseconds, e.g. 60000 ms at 2 per second gives 120.
		var offNum = offTime * secondIncome / 1000;

		if (secondIncome <= 0)
		{
			return;
		}

		var gain = offNum * SetDBMgr.Instance.Config.IdleInactivity * SpeedMul / SpeedMul;
		var firstGain = gain;

		// A cleared level multiplies the reward by the boost speed, unless a countdown is running,
		// in which case it is zeroed.
		if (GameDB.levelIsClear)
		{
			if (!GameDB.levelIsCountDown)
			{
				gain *= SpeedMul;
			}
			else
			{
				gain = 0;
			}
		}

		// The reward is reported only when it is above the RemoveAdsTips threshold.
		if (gain > SetDBMgr.Instance.Config.RemoveAdsTips)
		{
			if (gain * 2 > DataMgr.Instance.MaxAddCoin)
			{
				// Keeps a doubled reward within MaxAddCoin, e.g. 600 with a limit of 1000 becomes
				// max(500, threshold).
				gain = Math.Max(DataMgr.Instance.MaxAddCoin / 2, SetDBMgr.Instance.Config.RemoveAdsTips);
			}

			// firstGain is the amount before the level and cap adjustments.
			MsgManager.Instance.SendMsg(EventKey.OpenOffTimeGainView, gain, m_sid, offTime, firstGain);
		}
	}

	public bool IsUnlock()
	{
		// A Completed factory also counts as unlocked.
		return State == ItemState.Unlock || State == ItemState.Completed;
	}

	public bool IsCompleted()
	{
		return State == ItemState.Completed;
	}

	public void UnlockAll()
	{

	}

	/// <summary>
	/// 获取当前可升级楼层数
	/// </summary>
	public int GetCanUpgradeCount()
	{
		var num = 0;
		foreach (var floor in floorDic)
		{
			if (floor.Value.IsCanLevelUpgrade() || floor.Value.IsCanPriceUpgrade())
			{
				num++;
			}
			else
			{
				// Counts only the leading run in dictionary order, so floors 1 and 2 upgradable, 3
				// not, and 4 upgradable gives 2.
				break;
			}
		}

		return num;
	}

	/// <summary>
	/// 获取已解锁楼层个数
	/// </summary>
	public int GetUnlockFloorCount()
	{
		var num = 0;

		// Unlike GetCanUpgradeCount, this counts every unlocked floor, not just a leading run.
		foreach (var floor in floorDic)
		{
			if (floor.Value.IsUnLock())
			{
				num++;
			}
		}

		return num;
	}
	#endregion
}
