/*
 * Models one factory floor: its level, unlock countdown, prestige level and the animals riding its
 * conveyor, and turns them into coin income for the owning factory. Init first takes defaults from
 * the RefFloor row, then lets values saved in PlayerPrefs override them, and then calls
 * RefreshProfit to set the multipliers; SaveData writes the same four values back. Each frame,
 * Update spawns animals through Produce and pays out, through CutDown and AddCoin, the animals
 * whose ride has run its time. It also finishes an unlock countdown once it expires. A floor goes
 * from Lock to Unlocking through TryUnlock, then to Upgrade through UpgradeSuccess (when the
 * countdown ends or TrySkipUnlockTime is used), and then levels up through TryUpgrade. Most
 * amounts also read shared singletons such as DataManager and ProductPriceManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-floor runtime state that sits beside the static RefFloor row it was built from; coins it
/// earns are added to the FactoryInfo that owns it.
/// </summary>
public class FloorInfo
{
	/// <summary>
	/// The FLOOR_* strings are PlayerPrefs key stems; GetSaveKey adds the factory and floor to
	/// each, so every floor keeps its own saved values.
	/// </summary>
	private const string FLOOR_LEVEL = "FLOOR_LEVEL";

    private int m_level;

    private const string FLOOR_UNLOCK_TIME = "FLOOR_UNLOCK_TIME";

    private long m_unlockTime;

    private const string FLOOR_PRESTIGE_LEVEL = "FLOOR_PRESTIGE_LEVEL";

    private int m_prestigeLv;

    private const string FLOOR_STATE = "FLOOR_STATE";

    /// <summary>
    /// Set in SetStepLevel to the PreLevelStepLevel value from before that refresh, so it holds the
    /// previous step.
    /// </summary>
    private int preStepLevel;

    /// <summary>
    /// Raised to the power 2 for a free floor and 1 otherwise in GetSpeed; 0.55 squared is 0.3025.
    /// </summary>
    private const float BASE_SPEED = 0.55f;

    private const float BASE_DATA_MUL = 2f;

    private const float BASE_GAIN = 10f;

    /// <summary>
    /// World spacing between floors used by GetPathTarget.
    /// </summary>
    private const float DISTANCE = 2f;

    private const float BASE_LEVEL_GAIN = 7f;

    private const float INCOME_BOOST_MUL = 3f;

    private const float INCOME_NORMAL_MUL = 1f;

    private const int MAX_FLOOR_COUNT = 10;

    private const float REFRESH_TIME = 1f;

    private const float NEW_BALANCE_MUL = 3f;

    private const int LAST_STEP_Level = 15;

    private const int LEVEL_STEP_MUL = 5;

    private const int DOG_STEP_MUL = 3;

    public int Level
	{
		get =>
            m_level;
        set =>
            m_level = value;
    }

    public long UnlockTime
	{
		get =>
            m_unlockTime;
        set =>
            m_unlockTime = value;
    }

    public int PrestigeLv
	{
		get =>
            m_prestigeLv;
        set =>
            m_prestigeLv = value;
    }

    public int PreStepLevel
	{
		get =>
            preStepLevel;
        set =>
            preStepLevel = value;
    }

    private readonly RefFloor refFloor;

    public RefFloor RefFloor
	{
		get =>
            refFloor;
    }

    // 产品到达后的效果：0 收金币，1 复制两份，2 复制一份并收金币
    public int EffectType;

    public float ProductTime;

    /// <summary>
    /// Seconds since ProductTime, which AddDog sets only when it adds to an empty conveyor, so this
    /// counts from the first animal of the current run.
    /// </summary>
    public float ProductMoveTime
	{
		get
		{
			return Time.realtimeSinceStartup - ProductTime;
		}
	}

    private readonly FactoryInfo factoryInfo;

    public FactoryInfo FactoryInfo
	{
		get =>
            factoryInfo;
    }

    /// <summary>
    /// The step fields below are written only by SetStepLevel, so they reflect the Level as of the
    /// last RefreshProfit.
    /// </summary>
    private int curLevelStepLevel;

    public int CurLevelStepLevel
	{
		get =>
            curLevelStepLevel;
        private set =>
            curLevelStepLevel = value;
    }

    private int curDogStepLevel;

    public int CurDogStepLevel
	{
		get =>
            curDogStepLevel;
        private set =>
            curDogStepLevel = value;
    }

    private int curStepLevel;

    public int CurStepLevel
	{
		get =>
            curStepLevel;
        private set =>
            curStepLevel = value;
    }

    private int preLevelStepLevel;

    public int PreLevelStepLevel
	{
		get =>
            preLevelStepLevel;
        private set =>
            preLevelStepLevel = value;
    }

    /// <summary>
    /// Moves Lock → Unlocking (TryUnlock) → Upgrade (UpgradeSuccess); Upgrade is the working state
    /// in which animals are produced.
    /// </summary>
    private FloorState state;

    public FloorState State
	{
		get =>
            state;
        private set =>
            state = value;
    }

    private FactoryType factoryType;

    public FactoryType FactoryType
	{
		get =>
            factoryType;
        private set =>
            factoryType = value;
    }

    /// <summary>
    /// Base countdown in seconds, taken from RefFloor in Init and recomputed for the prestige level
    /// by RefreshData; GetUnlockTime scales it.
    /// </summary>
    private float totalUnlockTime;

    public float TotalUnlockTime
	{
		get =>
            totalUnlockTime;
        private set =>
            totalUnlockTime = value;
    }

    /// <summary>
    /// Set by TryUnlock; while true, CanUpgrade passes without coins, and TryUpgrade clears it
    /// after one upgrade.
    /// </summary>
    private bool isAdUnlock;

    public bool IsAdUnlock
	{
		get =>
            isAdUnlock;
        private set =>
            isAdUnlock = value;
    }

    private List<DogItemInfo> productInfoList;

    private float achieveProfit;

    /// <summary>
    /// Coin value of one animal before the efficiency, revenue and cash multipliers; only
    /// RefreshProfit sets it.
    /// </summary>
    private double gain;

    private float minuteToSecond = 60f;

    /// <summary>
    /// Cost growth: each level multiplies the cost by 100, and each floor above the first
    /// multiplies it by 13 (see GetUnlockCost and GetUpgradeCost).
    /// </summary>
    private int baseCost = 100;

    private int baseCostMul = 13;

    /// <summary>
    /// Accumulates deltaTime for Update's one-second refresh and is reset only when that refresh
    /// runs.
    /// </summary>
    private float curTime;

    public double CurPrestigeProfit;

    public float ConveyorSpeedMul;

    private float productPriceMul;

    private float efficiencyMul;

    private float revenueMul;

    /// <summary>
    /// Fixed at LEVEL_STEP_MUL (5) by the constructor; it divides the level in SetStepLevel and
    /// GetStepProgress.
    /// </summary>
    private int step_mul;

	public List<DogItemInfo> ProductInfoList
	{
		get
		{
			return productInfoList;
		}
	}

	/// <summary>
	/// Only stores references. Init must run before use, because until then the level, state, gain
	/// and multipliers are all zero or default.
	/// </summary>
	public FloorInfo(RefFloor _refFloor, FactoryInfo _factoryInfo)
	{
		refFloor = _refFloor;
		factoryInfo = _factoryInfo;
		productInfoList = new List<DogItemInfo>();
		step_mul = LEVEL_STEP_MUL;
	}

	// 建成即完成: 已解锁且解锁倒计时结束
	public FloorInfoData FloorInfoData => new FloorInfoData { isComplete = State == FloorState.Upgrade, profitMul = revenueMul };

	public double ProfitMul => FactoryInfo.ProfitMul;

	public bool IsUnLock()
	{
		return State != FloorState.Lock;
	}

	public bool IsCanLevelUpgrade()
	{
		return State == FloorState.Upgrade && CanUpgrade();
	}

	public bool IsCanPriceUpgrade()
	{
		return State == FloorState.Lock && CanUnlock();
	}

	/// <summary>
	/// Defaults come from RefFloor: a positive StartLevel means the floor starts built with its
	/// unlock time set to now, and otherwise it starts locked with unlock time 0.
	/// </summary>
	public void Init()
	{
		// Empties the conveyor so that a re-initialised floor does not keep animals from before.
		productInfoList.Clear();
		Level = refFloor.StartLevel;
		TotalUnlockTime = refFloor.UnlockTime;
		IsAdUnlock = refFloor.IsAdUnlock;
		if (refFloor.StartLevel > 0)
		{
			UnlockTime = DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow);
			State = FloorState.Upgrade;
		}
		else
		{
			UnlockTime = 0L;
			State = FloorState.Lock;
		}
		// A saved floor comes back as it was kept; one still unlocking counts on from its saved
		// unlock time.
		Level = PlayerPrefs.GetInt(GetSaveKey(FLOOR_LEVEL), Level);
		State = (FloorState)PlayerPrefs.GetInt(GetSaveKey(FLOOR_STATE), (int)State);
		UnlockTime = long.Parse(PlayerPrefs.GetString(GetSaveKey(FLOOR_UNLOCK_TIME), UnlockTime.ToString()));
		PrestigeLv = PlayerPrefs.GetInt(GetSaveKey(FLOOR_PRESTIGE_LEVEL), PrestigeLv);
		// Runs after loading, so the multipliers and gain use the saved Level and not the default
		// one.
		RefreshProfit();
	}

	/// <summary>
	/// UnlockTime is stored as a string because PlayerPrefs has setters only for int, float and
	/// string, and a long does not fit in an int.
	/// </summary>
	public void SaveData()
	{
		PlayerPrefs.SetInt(GetSaveKey(FLOOR_LEVEL), Level);
		PlayerPrefs.SetInt(GetSaveKey(FLOOR_STATE), (int)State);
		PlayerPrefs.SetString(GetSaveKey(FLOOR_UNLOCK_TIME), UnlockTime.ToString());
		PlayerPrefs.SetInt(GetSaveKey(FLOOR_PRESTIGE_LEVEL), PrestigeLv);
	}

	/// <summary>
	/// Resets only the state from StartLevel; Level, UnlockTime and the saved data are left as they
	/// are.
	/// </summary>
	public void RefreshState()
	{
		if (refFloor.StartLevel > 0)
		{
			State = FloorState.Upgrade;
		}
		else
		{
			State = FloorState.Lock;
		}
		RefreshProfit();
	}

	/// <summary>
	/// speedMul shortens the ride for this call only; it does not affect the spawn interval in
	/// Produce.
	/// </summary>
	public void Update(float speedMul = 1f)
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		float deltaTime = Time.deltaTime;
		curTime += deltaTime;
		// Profit is refreshed every second only after 3 prestiges or in test mode; otherwise the
		// multipliers stay as the last Init, upgrade or RefreshState left them.
		if ((curTime >= REFRESH_TIME && PlayerData.Instance.GetPrestigeCnt() >= 3) || (curTime >= REFRESH_TIME && SettingSystem.CheckTestMode() > 0))
		{
			RefreshProfit();
			curTime = 0f;
		}
		// A working floor of the shown factory keeps animals coming; an animal at the end of its
		// ride pays and counts as a product made.
		if (State == FloorState.Upgrade)
		{
			if (FactoryInfo.IsCurrentChooseFactory())
			{
				Produce();
			}
			// The ride lasts MAX_PROGRESS / (ConveyorSpeedMul × speedMul) seconds, so a combined
			// speed of 2 halves it. With mul 0, each item's CutDown receives the current time.
			// This also runs when the factory is not the chosen one, so animals already on the
			// belt still pay.
			CutDown(0f, DogItemInfo.MAX_PROGRESS / (ConveyorSpeedMul * speedMul), delegate
			{
				Singleton<AchievementManager>.Instance.AddValue(AchievementType.Product, GetProductID(), 1);
			});
		}
		Singleton<FactoryAnimalManager>.Instance.UpdateAnimal(this);
		if (State == FloorState.Unlocking)
		{
			CheckUnlockTimeProgress();
		}
		else if (State == FloorState.Upgrade && productInfoList.Count > 0)
		{
			// FeedCnt / 3 is clamped to 1..2; for example, FeedCnt 9 gives 3, which is clamped to
			// 2, so the stat is Round(250 / (ProductSpeed × 2)).
			PlaytimeStatUtil.AddTimeStat(FactoryInfo.ProductID, Mathf.Round(250f / (FactoryInfo.ProductSpeed * ((!IsFreeFloor()) ? 1 : 1) * Mathf.Clamp(Singleton<DataManager>.Instance.DogDataManager.FeedCnt / 3f, 1f, 2f))));
			productInfoList.ForEach(delegate(DogItemInfo item)
			{
				item.Update(realtimeSinceStartup, ConveyorSpeedMul * speedMul);
			});
		}
		// Walks backwards so that removing an entry does not skip the one after it.
		for (int i = productInfoList.Count - 1; i >= 0; i--)
		{
			if (productInfoList[i].State == ProductState.Invalid)
			{
				productInfoList.Remove(productInfoList[i]);
			}
		}
	}

	/// <summary>
	/// Checks every animal's age from SpawnTime against targetTime. Each animal older than that is
	/// paid through AddCoin, keeps the amount in Gain, is despawned, triggers action and is listed.
	/// Invalid entries are then removed, and the UUID is logged for any that were not paid in this
	/// pass.
	/// </summary>
	private void CutDown(float mul, float targetTime, Action action)
	{
		List<DogItemInfo> list = new List<DogItemInfo>();
		productInfoList.ForEach(delegate(DogItemInfo item)
		{
			float realtimeSinceStartup = Time.realtimeSinceStartup;
			item.CutDown(realtimeSinceStartup - targetTime * mul);
			float elapsed = realtimeSinceStartup - item.SpawnTime;
			if (elapsed > targetTime)
			{
				double coin = AddCoin();
				item.Gain = coin;
				item.DeSpawn();
				action();
				list.Add(item);
				DebugLogSystem.Instance.Callback("airtime rDMGlz", "sec", Manager.Instance.PlayMS.GetLogPlayMnt(), coin, "PlcaeID", elapsed);
			}
		});
		for (int i = productInfoList.Count - 1; i >= 0; i--)
		{
			if (productInfoList[i].State == ProductState.Invalid)
			{
				DogItemInfo removed = productInfoList[i];
				productInfoList.Remove(removed);
				if (!list.Contains(removed))
				{
					Debug.LogFormat("{0}", removed.UUID);
				}
			}
		}
	}

	/// <summary>
	/// The whole seconds elapsed are compared with GetUnlockTime truncated to a long; a countdown
	/// of 9.7 s completes once 9 s have passed.
	/// </summary>
	private void CheckUnlockTimeProgress()
	{
		long elapsed = DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow) - UnlockTime;
		if (elapsed >= (long)GetUnlockTime())
		{
			UpgradeSuccess();
			MsgManager.Instance.SendMsg(FactoryMsgDefine.CheckUnlockTimeChange);
		}
	}

	public void AddDog()
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		if (productInfoList.Count == 0)
		{
			ProductTime = realtimeSinceStartup;
		}
		DogItemInfo item = DogItemInfo.CreateAndRandomDog(this);
		productInfoList.Add(item);
	}

	/// <summary>
	/// Returns null for any index outside the list instead of throwing.
	/// </summary>
	public DogItemInfo GetDogInfo(int index)
	{
		if (index >= 0 && index < ProductInfoList.Count)
		{
			return ProductInfoList[index];
		}
		return null;
	}

	/// <summary>
	/// The key is FloorID × 10 + StartLevel, so floor 2 with StartLevel 0 gives 20, which counts as
	/// free when TimeLimitItem is above 20. A TimeLimitItem of zero or less makes no floor free.
	/// </summary>
	public bool IsFreeFloor()
	{
		float key = refFloor.FloorID * 10f + refFloor.StartLevel;
		float timeLimitItem = Singleton<DataManager>.Instance.FreeUpgradeData.TimeLimitItem;
		if (!(timeLimitItem <= 0f))
		{
			return key < timeLimitItem;
		}
		return false;
	}

	public int GetFloorIndex()
	{
		return GetFloorID() - 1;
	}

	public bool IsPrestigeMax()
	{
		return m_prestigeLv >= refFloor.MaxPrestigeLevel;
	}

	/// <summary>
	/// Scales PrestigeProfit by the growth-log Profit for the current PrestigeLv divided by
	/// FreeUpgradeData.Profit, and falls back to the raw value when no log exists.
	/// </summary>
	public double GetPrestigeProfit(int _lv = 0)
	{
		GrowthLogInfo growthLog = Singleton<GrowthLogManager>.Instance.GetGrowthLog(PrestigeLv);
		if (growthLog != null)
		{
			return refFloor.PrestigeProfit * growthLog.Profit / Singleton<DataManager>.Instance.FreeUpgradeData.Profit;
		}
		return refFloor.PrestigeProfit;
	}

	/// <summary>
	/// Does nothing at the maximum prestige level; otherwise it raises the level and reloads Level
	/// and the unlock time for it.
	/// </summary>
	public void PrestigeUpgrade()
	{
		if (!IsPrestigeMax())
		{
			PrestigeLv += 1;
			RefreshData();
		}
	}

	/// <summary>
	/// Level is kept within 1..MaxLevel. The multipliers are not refreshed here, so gain keeps its
	/// old value until the next RefreshProfit.
	/// </summary>
	public void RefreshData()
	{
		Level = Singleton<GrowthLogManager>.Instance.GetIntPropertyInRange(PrestigeLv, Level, 1, refFloor.MaxLevel, "FloorUnlock");
		TotalUnlockTime = Singleton<GrowthLogManager>.Instance.GetPropertyInRange(PrestigeLv, refFloor.UnlockTime, 0.1f, "FloorTime");
		MsgManager.Instance.SendMsg(FactoryMsgDefine.CheckUnlockTimeChange);
	}

	/// <summary>
	/// Adds the next animal once GetSpeed() seconds, shortened by the conveyor's speed and the time
	/// warp's multiple, have passed since the last one.
	/// </summary>
	public void Produce()
	{
		// An empty conveyor spawns at once. Otherwise, for example, GetSpeed 1.1, ConveyorSpeedMul
		// 2 and multiple 1 give one animal every 0.55 s.
		if (productInfoList.Count > 0 && Time.realtimeSinceStartup - productInfoList[productInfoList.Count - 1].SpawnTime < GetSpeed() / ConveyorSpeedMul / TopPanelModel.Instance.multiple)
		{
			return;
		}
		AddDog();
	}

	public int GetProductID()
	{
		return FactoryInfo.FactoryID.ProductID();
	}

	/// <summary>
	/// Pays one animal's gain into the factory's coins and returns it.
	/// </summary>
	public double AddCoin()
	{
		double coin = GetGain();
		coin *= Singleton<DataManager>.Instance.BuffManager.GetCashMul();
		FactoryInfo.AddCoin(coin);
		return coin;
	}

	private double GetGain()
	{
		return gain * efficiencyMul * revenueMul;
	}

	/// <summary>
	/// Seconds per animal before the conveyor and time-warp divisions; it grows with FeedCnt. For
	/// example, a free floor with FeedCnt 4 gives 0.3025 × 4 = 1.21.
	/// </summary>
	private float GetSpeed()
	{
		return Mathf.Pow(BASE_SPEED, IsFreeFloor() ? 2f : 1f) * Singleton<DataManager>.Instance.DogDataManager.FeedCnt;
	}

	/// <summary>
	/// A TotalUnlockTime of 60 and a FreeUpgradeData.Time of 0.5 give a 30 s countdown.
	/// </summary>
	private float GetUnlockTime()
	{
		return TotalUnlockTime * Singleton<DataManager>.Instance.FreeUpgradeData.Time;
	}

	public double GetPerSecondIncome()
	{
		// An empty conveyor is priced as if it held one animal, so the income (and RefreshProfit's
		// gain) is never zero for lack of animals.
		float price = Mathf.Max(ProductInfoList.Count, 1) * 2f * productPriceMul;
		float stepMul = Mathf.Pow(1f, CurStepLevel);
		float dogStepMul = Mathf.Pow(1f, CurDogStepLevel);
		float levelStepMul = Mathf.Pow(1f, CurLevelStepLevel);
		// The floor multiplier is passed through the mountain-land log transform before it scales
		// the income.
		float floorMul = Singleton<ProductPriceManager>.Instance.GetFloorMul(this);
		double floorMulByMountainLandLog = Singleton<ProductPriceManager>.Instance.GetFloorMulByMountainLandLog(floorMul);
		double income = 10.0 * price * efficiencyMul * stepMul * dogStepMul * levelStepMul * floorMulByMountainLandLog * (double)Singleton<DataManager>.Instance.BuffManager.GetCashMul();
		// Dividing by GetSpeed turns income per animal into income per second. For example, 100
		// with speed 2 and a reduce ratio of 0.2 gives 100 / 2 × 0.8 = 40.
		return income / (double)GetSpeed() * (1.0 - (double)Singleton<DataManager>.Instance.BuffManager.GetUnlockTimeReduceRatio());
	}

	public bool CanSkipUnlockTime()
	{
		return Singleton<DataManager>.Instance.BuffManager.CanSkipUnlockTime();
	}

	public double GetSkipUnlockTimeCost()
	{
		return UBNUtils.GetClearMoney(GetUnlockCost(), 3f);
	}

	/// <summary>
	/// Not clamped: 15 s into a 30 s countdown gives 0.5, and the value goes past 1 if the
	/// countdown is not finished in time.
	/// </summary>
	public float GetUnlockTimeProgress()
	{
		long secondTimeStamp = DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow);
		float elapsed = secondTimeStamp - UnlockTime;
		return elapsed / (float)GetUnlockTime();
	}

	public bool CanUnlock()
	{
		return AddUtil.Ge(Singleton<DataManager>.Instance.Coin, GetUnlockCost());
	}

	public bool IsFreeCost()
	{
		return Singleton<DataManager>.Instance.BuffManager.IsFreeCost();
	}

	/// <summary>
	/// Uses the current Level and float powers: UnlockCost 50 at Level 0 on floor 3 gives 50 × 1 ×
	/// 169 = 8450.
	/// </summary>
	public double GetUnlockCost()
	{
		return refFloor.UnlockCost * Mathf.Pow(baseCost, Level) * Mathf.Pow(baseCostMul, refFloor.FloorID - 1);
	}

	/// <summary>
	/// A floor unlocked by ad takes its next upgrade for the ad, with no coins; TryUpgrade then
	/// clears the flag.
	/// </summary>
	public bool CanUpgrade()
	{
		return IsAdUnlock || AddUtil.Ge(Singleton<DataManager>.Instance.Coin, GetUpgradeCost());
	}

	/// <summary>
	/// Returns double.MaxValue at the maximum level, so every coin check fails. It uses UnlockCost
	/// at Level 0 and raises 100 to the next level: UpgradeCost 10 at Level 1 on floor 1 gives 10 ×
	/// 100² = 100000.
	/// </summary>
	public double GetUpgradeCost()
	{
		if (IsMax())
		{
			return double.MaxValue;
		}
		int nextLevel = Level + 1;
		double cost = refFloor.UpgradeCost;
		if (Level == 0)
		{
			cost = refFloor.UnlockCost;
		}
		return cost * Math.Pow(baseCost, nextLevel) * Math.Pow(baseCostMul, refFloor.FloorID - 1);
	}

	/// <summary>
	/// Works only from Lock, and an ad unlock passes only together with skipTime. Coins are taken
	/// only when the time is not skipped and no free-cost buff applies. On success, the countdown
	/// starts now and the ad flag is kept for the next TryUpgrade.
	/// </summary>
	public bool TryUnlock(bool skipTime = false, bool _isAdUnlock = false)
	{
		if (State != FloorState.Lock)
		{
			return false;
		}
		if (!skipTime && _isAdUnlock)
		{
			return false;
		}
		if (!skipTime && !CanUnlock())
		{
			return false;
		}
		if (!skipTime && !IsFreeCost())
		{
			if (_isAdUnlock)
			{
				UBCCService.ubigLog(LogType.floor_profitx_x_unlock_w_ad, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
			}
			else
			{
				UBCCService.ubigLog(LogType.floor_profitx_x_unlock_w_cash, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString(), GetUnlockCost().ToString());
			}
			Singleton<DataManager>.Instance.Coin = AddUtil.Multi(Singleton<DataManager>.Instance.Coin, GetUnlockCost(), 0.0, -1.0);
		}
		else if (_isAdUnlock)
		{
			UBCCService.ubigLog(LogType.floor_profitx_x_unlock_w_ad, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
		}
		else
		{
			UBCCService.ubigLog(LogType.floor_profitx_unlocked, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
		}
		IsAdUnlock = _isAdUnlock;
		UnlockTime = DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow);
		State = FloorState.Unlocking;
		MsgManager.Instance.SendMsg("OnUpgradeRefresh");
		return true;
	}

	/// <summary>
	/// The Cash path needs the skip buff and enough coins, then charges GetSkipUnlockTimeCost; the
	/// Button path only logs; any other type completes free. All of them end in UpgradeSuccess,
	/// which also raises the level.
	/// </summary>
	public bool TrySkipUnlockTime(UnLockType unLockType)
	{
		if (State != FloorState.Unlocking)
		{
			return false;
		}
		if (unLockType == UnLockType.Cash)
		{
			if (!CanSkipUnlockTime())
			{
				Debug.Log("Try Skip Unlock Failed : cant skip time");
				return false;
			}
			if (!AddUtil.Ge(Singleton<DataManager>.Instance.Coin, GetSkipUnlockTimeCost()))
			{
				Debug.Log("Try Skip Unlock Failed: not enough coin");
				return false;
			}
			UBCCService.ubigLog(LogType.floor_profitx_unlock_w_cash, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
			Singleton<DataManager>.Instance.Coin = AddUtil.Multi(Singleton<DataManager>.Instance.Coin, GetSkipUnlockTimeCost(), 0.0, -1.0);
		}
		else if (unLockType == UnLockType.Button)
		{
			UBCCService.ubigLog(LogType.floor_profitx_unlock_w_ad, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
		}
		UpgradeSuccess();
		return true;
	}

	/// <summary>
	/// Checks the state, the maximum level and affordability in that order. An ad-unlocked floor or
	/// a free-cost buff upgrades without charging coins.
	/// </summary>
	public bool TryUpgrade()
	{
		if (State != FloorState.Upgrade)
		{
			return false;
		}
		if (IsMax())
		{
			return false;
		}
		if (!CanUpgrade())
		{
			return false;
		}
		if (!IsAdUnlock)
		{
			if (!IsFreeCost())
			{
				UBCCService.ubigLog(LogType.floor_profitx_up_w_cash, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString(), GetUpgradeCost().ToString());
				Singleton<DataManager>.Instance.Coin = AddUtil.Multi(Singleton<DataManager>.Instance.Coin, GetUpgradeCost(), 0.0, -1.0);
			}
			else
			{
				UBCCService.ubigLog(LogType.floor_profitx_up_w_ad, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
			}
		}
		else
		{
			UBCCService.ubigLog(LogType.floor_profitx_up_w_ad, AddUtil.BigNum.AddedNumBigNum, string.Format("floor_{0}_{1}", refFloor.FloorID, FloorManager.Instance.GetPrestigeLevel()), (Level + 1).ToString());
		}
		UpgradeSuccess();
		// Cleared after the level-up, so an ad unlock covers exactly one upgrade.
		IsAdUnlock = false;
		return true;
	}

	/// <summary>
	/// Shared by the end of the unlock countdown and by level-ups, so a floor unlocked at Level 0
	/// becomes Level 1; it also restarts UnlockTime at now.
	/// </summary>
	public void UpgradeSuccess()
	{
		Level++;
		UnlockTime = DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow);
		State = FloorState.Upgrade;
		RefreshProfit();
		MsgManager.Instance.SendMsg("OnUpgradeRefresh");
	}

	public bool IsMax()
	{
		return Level >= refFloor.MaxLevel;
	}

	/// <summary>
	/// The factory's SID keeps the floors of each factory apart: key FLOOR_LEVEL on floor 3 of
	/// factory 1001 gives "BugAnimal_FLOOR_LEVEL_1001_3".
	/// </summary>
	private string GetSaveKey(string key)
	{
		return $"BugAnimal_{key}_{factoryInfo.SID}_{refFloor.FloorID}";
	}

	/// <summary>
	/// gain is computed last: one animal's share of the income per second, which reads this
	/// refresh's values.
	/// </summary>
	public void RefreshProfit()
	{
		SetStepLevel();
		productPriceMul = Singleton<ProductPriceManager>.Instance.GetProductPriceMul(this, Singleton<DataTime>.Instance);
		efficiencyMul = Singleton<ProductPriceManager>.Instance.GetEfficiencyMul(this, Singleton<DataTime>.Instance);
		revenueMul = Singleton<DataManager>.Instance.FreeUpgradeData.Profit * (float)Singleton<DataManager>.Instance.CharacterManager.GetCurBone().Profit;
		ConveyorSpeedMul = Singleton<DataManager>.Instance.FreeUpgradeData.ConveyorSpeed * (float)Singleton<DataManager>.Instance.CharacterManager.GetCurBone().ConveyorSpeed;
		gain = GetPerSecondIncome() * GetSpeed() / Mathf.Max(ProductInfoList.Count, 1);
	}

	/// <summary>
	/// With step_mul 5, Level 101 gives CurStepLevel 100 / 20 / 5 + 1 = 2, and Level 26 gives
	/// CurLevelStepLevel 25 / 5 / 5 + 1 = 2. At Level 0, integer division truncates −1 / 20 to 0,
	/// and Min then makes CurStepLevel 0. Nine animals give CurDogStepLevel log₃9 + 1 = 3, and an
	/// empty list gives 1. PreStepLevel must be copied before PreLevelStepLevel is recomputed.
	/// </summary>
	private void SetStepLevel()
	{
		int stepLevel = (Level - 1) / 20 / step_mul + 1;
		CurStepLevel = Mathf.Min(Level, stepLevel);
		CurLevelStepLevel = (Level - 1) / 5 / step_mul + 1;
		CurDogStepLevel = (int)Mathf.Max(Mathf.Log(productInfoList.Count, 3f) + 1f, 1f);
		PreStepLevel = PreLevelStepLevel;
		PreLevelStepLevel = (Level - 1) / step_mul;
	}

	/// <summary>
	/// Below level 100 (20 × step_mul), the step is always 1, so Level 40 gives 40 / 100 = 0.4;
	/// from level 100 on it returns 1.
	/// </summary>
	public float GetStepProgress()
	{
		if (Level == 0)
		{
			return 0f;
		}
		if (m_level < 20 * step_mul)
		{
			int step = (int)Mathf.Ceil(m_level / 20f / step_mul);
			return (m_level - 20f * step_mul * (step - 1)) / (20f * step_mul);
		}
		return 1f;
	}

	public int GetShowStep()
	{
		return CurStepLevel + 1;
	}

	public int GetFloorID()
	{
		return refFloor.FloorID;
	}

	/// <summary>
	/// Floor 1 sits at 0 and floor 3 at 4, given the spacing of 2.
	/// </summary>
	public float GetPathTarget()
	{
		return (refFloor.FloorID - 1) * DISTANCE;
	}
}
