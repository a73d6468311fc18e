/*
 * Keeps the factories built from the reference tables, advances them every frame and, on every
 * tenth frame, runs the shared auto-collect and boost countdowns and recomputes income and
 * multipliers. Init builds the world reference, the factory dictionary and the message
 * subscriptions before it reads the saved factory and world IDs, so later steps can index factory
 * 1001. Other code reaches it through MsgManager messages such as OnUpgradeRefresh, OnSaveGame and
 * OnCEOUpgrade, and through the public getters. Both countdowns follow one rule: a timer equal to
 * its maximum is stopped, and any lower value means it is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Random = UnityEngine.Random;
using UnityEngine;
using SampleView;
using UnityEngine.SceneManagement;

public partial class FactoryMgr : Singleton<FactoryMgr>
{
	/// <summary>
	/// The setter writes to PlayerPrefsEX only when the value changes; Init reads the saved value
	/// back with 1001 as the default.
	/// </summary>
	public int CurFactoryID
	{
		get
		{
			return this.m_curFactoryID;
		}
		set
		{
			if (this.m_curFactoryID != value)
			{
				this.m_curFactoryID = value;
				PlayerPrefsEX.SetInt(CURRENT_FACTORY_ID_KEY, this.m_curFactoryID);
			}
		}
	}

	/// <summary>
	/// Saved the same way as CurFactoryID, with 1 as the default; EnterNextWorld resets it to 1 and
	/// UnlockAll sets it to the last world's ID.
	/// </summary>
	public int CurWorldID
	{
		get
		{
			return this.m_curWorldID;
		}
		set
		{
			if (this.m_curWorldID != value)
			{
				this.m_curWorldID = value;
				PlayerPrefsEX.SetInt(CUR_WORLD_ID_KEY, this.m_curWorldID);
			}
		}
	}

	/// <summary>
	/// UpdateBoost counts the boost timer down only while this is true.
	/// </summary>
	public bool InPortal { get; set; }

	/// <summary>
	/// Passed to every FactoryInfo.Update each frame; RefreshProfit sets it to BoostConfig.BoostMul
	/// or to 1.
	/// </summary>
	public float BoostMul { get; private set; }

	/// <summary>
	/// Recomputed in RefreshProfit from ConfirmTime; GetBoostSpeedMul returns 1.5 instead of 1
	/// while it is true.
	/// </summary>
	public bool BoostOpen { get; private set; }

	public bool AutoCollect { get; private set; }

	public RefWorld RefWorld { get; private set; }

	/// <summary>
	/// A running sum that OnTrySetTotalSecondIncome changes by each factory's income difference;
	/// RefreshTotalPerSecondIncome resets it to zero.
	/// </summary>
	public double FactoriesPerSecondIncome { get; private set; }

	/// <summary>
	/// Returns the live dictionary; InitDic replaces it with a new one, so a reference held across
	/// that call still points at the old set.
	/// </summary>
	public Dictionary<int, FactoryInfo> FactoryDic
	{
		get
		{
			return this.factoryDic;
		}
	}

	/// <summary>
	/// Order matters: RefWorld must exist before InitDic hands it to each FactoryInfo, and InitDic
	/// must run before anything indexes factoryDic; both timers start at their maxima, so both
	/// countdowns start stopped.
	/// </summary>
	public void Init()
	{
		this.RefWorld = new RefWorld();
		this.InitRefWorld();
		this.InitDic();
		this.InitMsg();
		this.collectTime = MAX_COLLECT_TIME;
		this.boostTime = MAX_BOOST_TIME;
		this.CurFactoryID = PlayerPrefsEX.GetInt(CURRENT_FACTORY_ID_KEY, 1001);
		this.CurWorldID = PlayerPrefsEX.GetInt(CUR_WORLD_ID_KEY, 1);
		this.RefreshTotalPerSecondIncome();
		this.UpdateInfo();
		// A start after a save pays the income for the seconds since that save; a first start has
		// none.
		if (PlayerPrefs.HasKey(SAVE_TIME_KEY))
		{
			// OnSaveGame stores the stamp as whole seconds, so a save at 1000 and a start at 1600
			// sends 600.0 to OnOfflineTimeGain, registered by InitMsg above.
			MsgManager.Instance.SendMsg("OnOfflineTimeGain", (double)(DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow) - long.Parse(PlayerPrefs.GetString(SAVE_TIME_KEY))));
		}
	}

	/// <summary>
	/// Unregisters every handler that InitMsg registered for this instance.
	/// </summary>
	public void Clear()
	{
		this.ClearMsg();
	}

	public void Update()
	{
		// The floors step every frame, at the boost multiplier.
		foreach (FactoryInfo factoryInfo in this.factoryDic.Values)
		{
			factoryInfo.Update(this.BoostMul);
		}
		// Everything below runs on one frame in ten, and each countdown step subtracts
		// GameTime.FPS / GameTime.Rate rather than real elapsed time.
		if (Time.frameCount % 10 != 0)
		{
			return;
		}
		// UpdateInfo reads BoostOpen before RefreshProfit updates it, so a change in BoostOpen
		// reaches CoinPerCollect on the next pass.
		this.UpdateInfo();
		this.UpdateAutoCollect();
		this.UpdateBoost();
		this.RefreshProfit();
	}

	public void InitMsg()
	{
		MsgManager.Instance.RegisterMsg("OnAchievementProfitChange", this.OnAchievementProfitChange);
		MsgManager.Instance.RegisterMsg("OnUpgradeRefresh", this.OnUpgradeRefresh);
		MsgManager.Instance.RegisterMsg("OnSaveGame", this.OnSaveGame);
		MsgManager.Instance.RegisterMsg("OnOfflineTimeGain", this.OnOfflineTimeGain);
		MsgManager.Instance.RegisterMsg("OnCEOUpgrade", this.OnCEOUpgrade);
		MsgManager.Instance.RegisterMsg("OnOpenBoost", this.OnOpenBoost);
		MsgManager.Instance.RegisterMsg("OnTrySetTotalSecondIncome", this.OnTrySetTotalSecondIncome);
		MsgManager.Instance.RegisterMsg("OnOpenAutoCollect", this.OnOpenAutoCollect);
	}

	public void ClearMsg()
	{
		MsgManager.Instance.UnregisterMsg(this);
	}

	/// <summary>
	/// Only achievement 1001 rebuilds the dictionary, which adds factories whose achievement is now
	/// complete; other IDs are ignored.
	/// </summary>
	private void OnAchievementProfitChange(object[] _objs)
	{
		int id = (int)_objs[0];
		if (id == 1001)
		{
			this.InitDic();
		}
	}

	private void OnUpgradeRefresh(object[] _objs)
	{
		this.RefreshTotalPerSecondIncome();
		this.RefreshProfit();
	}

	/// <summary>
	/// Each factory saves its own state, then the UTC time in seconds is stored for the next Init.
	/// Both timers are tweened back to their maxima over 0.1 seconds, which stops both countdowns.
	/// </summary>
	private void OnSaveGame(object[] _objs)
	{
		foreach (FactoryInfo factoryInfo in this.factoryDic.Values)
		{
			factoryInfo.OnSaveGame();
		}
		PlayerPrefs.SetString(SAVE_TIME_KEY, DateTimeUtil.GetSecondTimeStamp(DateTime.UtcNow).ToString());
		DrawerFade.GetDrawer<FactoryStand>("DrawerFactoryStand").GetComponent<FadeInOut>().Hide();
		DrawerFade.GetDrawer<PlayerDrawer>("DrawerPlayer").GetComponent<FadeInOut>().Hide();
		DOTween.To(() => this.collectTime, delegate(float x)
		{
			this.collectTime = x;
		}, MAX_COLLECT_TIME, 0.1f);
		DOTween.To(() => this.boostTime, delegate(float x)
		{
			this.boostTime = x;
		}, MAX_BOOST_TIME, 0.1f);
	}

	/// <summary>
	/// Adds factory 1001's stored passiveTime to the elapsed seconds and pays through that
	/// factory's DoGiveCoin; nothing happens for a total of zero or less.
	/// </summary>
	private void OnOfflineTimeGain(object[] _objs)
	{
		double seconds = (double)_objs[0];
		seconds += this.factoryDic[1001].FactoryInfoData.passiveTime;
		if (seconds > 0.0)
		{
			// The gain only decides whether the coin display refreshes first: total income minus
			// factory 1001's own per-second income times the collect period over the boost speed,
			// times the seconds, floored at 0 in float. With total 10, own 0 and 100 seconds it is
			// 1000.
			double gain = Mathf.Max((float)((this.FactoriesPerSecondIncome - this.factoryDic[1001].GetCurrentSecondIncome() * (double)(Singleton<FactoryMgr>.Instance.GetCollectTime() / Singleton<FactoryMgr>.Instance.GetBoostSpeedMul())) * seconds), 0f);
			if (gain > 0.0)
			{
				UIMAIN.OnCoinRefresh(0f, false);
			}
			this.factoryDic[1001].DoGiveCoin(seconds, true);
		}
	}

	/// <summary>
	/// Copies factory 1001's offsetCollectTime into the manager and recomputes only running timers:
	/// collect becomes 600 minus the CEO level's reduction minus the offset, so level 2 with offset
	/// 10 gives 570. factoryCEOLvl must be 0 to 5 to index CollectLevelMap. InitDic calls this with
	/// null, and _objs is never read.
	/// </summary>
	private void OnCEOUpgrade(object[] _objs)
	{
		int offset = this.factoryDic[1001].FactoryInfoData.offsetCollectTime;
		if (this.collectTime != MAX_COLLECT_TIME)
		{
			this.collectTime = 600 - (int)FactoryMgr.CollectLevelMap[this.factoryDic[1001].FactoryInfoData.factoryCEOLvl] - offset;
		}
		this.offsetCollectTime = offset;
		if (this.boostTime != MAX_BOOST_TIME)
		{
			this.boostTime = MAX_BOOST_TIME + this.factoryDic[1001].FactoryUpgradeData.GetSingleBoostTimeWhenDouble();
		}
		// Every call updates each factory's money and raises m_OneTimeLvl again for each factory
		// whose upgrade data reports IsFirstUpgraded.
		foreach (FactoryInfo factoryInfo in this.factoryDic.Values)
		{
			factoryInfo.UpdateMoney();
			if (factoryInfo.FactoryUpgradeData.IsFirstUpgraded())
			{
				factoryInfo.FactoryUpgradeData.m_OneTimeLvl++;
			}
		}
		this.RefreshProfit();
	}

	private void OnOpenBoost(object[] _objs)
	{
		// Starting one step below the stopped value sets the boost countdown running.
		this.boostTime = MAX_BOOST_TIME - GameTime.FPS / (float)GameTime.Rate;
		// BoostOpen holds while Time.time is before ConfirmTime.
		FactoryMgr.ConfirmTime = Time.time + this.GetBoostTime();
		// The roll exceeds 1 with chance (BOOST_RATE − 1) / BOOST_RATE, for example 3 in 4 when it
		// is 4, and never when it is 1 or less; a hit appends GameTime.MS as a new line to the
		// profile string, which starts empty if null.
		if (UnityEngine.Random.Range(0f, WorldConfig.Instance.BOOST_RATE) > 1f)
		{
			Singleton<ProfileManager>.Instance.DontBoostCount = (Singleton<ProfileManager>.Instance.DontBoostCount ?? "");
			Singleton<ProfileManager>.Instance.DontBoostCount = Singleton<ProfileManager>.Instance.DontBoostCount + GameTime.MS.ToString() + "\n";
		}
	}

	private void OnOpenAutoCollect(object[] _objs)
	{
		// Starting one step below the stopped value sets the collect countdown running.
		this.collectTime = MAX_COLLECT_TIME - GameTime.FPS / (float)GameTime.Rate;
		// Same roll and append as in OnOpenBoost, using AUTOCOLLECT_RATE and AutoCollectCount.
		if (UnityEngine.Random.Range(0f, WorldConfig.Instance.AUTOCOLLECT_RATE) > 1f)
		{
			Singleton<ProfileManager>.Instance.AutoCollectCount = (Singleton<ProfileManager>.Instance.AutoCollectCount ?? "");
			Singleton<ProfileManager>.Instance.AutoCollectCount = Singleton<ProfileManager>.Instance.AutoCollectCount + GameTime.MS.ToString() + "\n";
		}
	}

	/// <summary>
	/// Replaces one factory's share of the total by adding only the difference, so repeated calls
	/// for one factory do not count twice. Count 3, BaseIncome 10, IncreaseRate 2 and CoinIncomeMul
	/// 1 give 15; if the factory had 5 before, the total rises by 10.
	/// </summary>
	private void OnTrySetTotalSecondIncome(object[] _objs)
	{
		int count = (int)_objs[0];
		int factoryID = (int)_objs[1];
		// An ID that is not in factoryDic throws KeyNotFoundException.
		FactoryInfo factoryInfo = this.factoryDic[factoryID];
		double income = (double)(count * factoryInfo.RefFactory.BaseIncome) / factoryInfo.RefFactory.IncreaseRate * FactoryConfig.CoinIncomeMul;
		this.FactoriesPerSecondIncome += income - factoryInfo.CoinPerSecondIncome;
		factoryInfo.CoinPerSecondIncome = income;
	}

	/// <summary>
	/// Factory 1001 holds the coins for one collect: total per-second income times the collect
	/// period divided by the boost speed, so 2 per second over 570 seconds gives 1140, or 760 while
	/// the boost is open.
	/// </summary>
	private void UpdateInfo()
	{
		int id = 1001;
		double coinPerCollect = this.FactoriesPerSecondIncome * (double)(Singleton<FactoryMgr>.Instance.GetCollectTime() / Singleton<FactoryMgr>.Instance.GetBoostSpeedMul());
		this.factoryDic[id].CoinPerCollect = coinPerCollect;
		this.factoryDic[id].RefreshMaxSecondCoinIncome(this.FactoriesPerSecondIncome);
	}

	/// <summary>
	/// Runs only while the timer is below its maximum and the current map has a MapView2. It steps
	/// down until it reaches GetCollectTime, then TotalCollect pays and stops it. At CEO level 0
	/// with no offset, GetCollectTime is 600, so a started timer pays on the next pass.
	/// </summary>
	private void UpdateAutoCollect()
	{
		MapView2 component = FactoryView.Instance.CurMap.gameObject.GetComponent<MapView2>();
		if (this.collectTime < MAX_COLLECT_TIME && component != null)
		{
			if (this.collectTime > this.GetCollectTime())
			{
				this.collectTime -= GameTime.FPS / (float)GameTime.Rate;
			}
			else
			{
				this.TotalCollect();
			}
		}
	}

	/// <summary>
	/// Counts down only while the timer is running and InPortal is set. This method never resets
	/// boostTime, so at zero it calls OnBoostOver on every pass until something else changes it;
	/// BoostOpen follows ConfirmTime, not this timer.
	/// </summary>
	private void UpdateBoost()
	{
		MapView2 component = FactoryView.Instance.CurMap.gameObject.GetComponent<MapView2>();
		if (this.boostTime != MAX_BOOST_TIME && this.InPortal)
		{
			if (this.boostTime > 0f)
			{
				this.boostTime -= GameTime.FPS / (float)GameTime.Rate;
			}
			else
			{
				component.OnBoostOver();
			}
		}
	}

	/// <summary>
	/// Stops the timer first, so it stops even when there is nothing to pay. The cloud effect's
	/// screen position depends on whether factory 1201 also has coins to collect, and factory 1201
	/// must be in the dictionary.
	/// </summary>
	private void TotalCollect()
	{
		this.collectTime = MAX_COLLECT_TIME;
		if (this.factoryDic[1001].CoinPerCollect > 0.0)
		{
			UIMAIN.OnCoinRefresh((float)this.factoryDic[1001].CoinPerCollect, false);
			if (this.factoryDic[1201].CoinPerCollect > 0.0)
			{
				VelCloudEff.Instance.AddCloudByMoney((float)this.factoryDic[1001].CoinPerCollect, UICamera.MainCamera.ScreenToWorldPoint(new Vector3(Screen.width - 100f, Screen.height - 200f, 0f)), 0, 0.5f, 0f);
			}
			else
			{
				VelCloudEff.Instance.AddCloudByMoney((float)this.factoryDic[1001].CoinPerCollect, UICamera.MainCamera.ScreenToWorldPoint(new Vector3(Screen.width - 200f, Screen.height - 100f, 0f)), 0, 0.5f, 0f);
			}
			this.factoryDic[1001].DoGiveCoin(this.factoryDic[1001].passiveTime, true);
			MsgManager.Instance.SendMsg("OnCollect", new object[]
			{
				1001
			});
		}
	}

	public bool IsCurrentChooseFactory(int factoryID)
	{
		return this.CurFactoryID == factoryID;
	}

	private void InitRefWorld()
	{
		this.RefWorld.Data = RefWorldCoef.Items;
	}

	/// <summary>
	/// Rebuilds factoryDic from RefFactoryCoef in table order. A row is used when factory_num is
	/// above the count of a local dictionary that starts empty and is not filled here. A row with a
	/// nonzero achivement also needs the achievement at index factory_id − 1001 to be complete. A
	/// duplicate factory_id makes Add throw.
	/// </summary>
	private void InitDic()
	{
		this.factoryDic = new Dictionary<int, FactoryInfo>();
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		int floorCount = (from x in RefWorldCoef.Items
		where x.floor_count > 0
		select x.floor_count).Sum();
		double costMul = 1.0;
		double profit = 0.0;
		foreach (RefFactory refFactory in RefFactoryCoef.Items)
		{
			if (refFactory.factory_num > dictionary.Count<KeyValuePair<int, int>>())
			{
				if (refFactory.achivement != 0)
				{
					AchievementData achievementData = Singleton<AchievementManager>.Instance.AchievementDatas[refFactory.factory_id - 1001];
					if (achievementData.State != AchievementState.Complete)
					{
						continue;
					}
				}
				// Every factory reads the same first floor_num rows of RefFloorCoef, and profit
				// keeps adding up across factories. With baseCost 100, coef 2, floor_id 1 and
				// floorCount 20: cost 200, share 0.05, profit 10, raised to 410 because 0 < 200.
				// On floor_id 2: cost 400, profit 40, cut to 4 because 410 ≥ 400.
				for (int i = 0; i < refFactory.floor_num; i++)
				{
					RefFloorCoef refFloorCoef = RefFloorCoef.Items[i];
					double baseCost = FactoryConfig.BaseCostCoefDic[refFactory.factory_id];
					double floorCost = baseCost * Math.Pow(refFloorCoef.coef, refFloorCoef.floor_id);
					double share = refFloorCoef.floor_id / (double)floorCount;
					double floorProfit = floorCost * share;
					if (profit >= floorCost)
					{
						floorProfit *= 0.1;
					}
					else
					{
						floorProfit += 2.0 * floorCost;
					}
					profit += floorProfit;
				}
				// The product carries over to later factories, and each factory receives it after
				// its own coefficient is applied.
				costMul *= FactoryConfig.BaseCostMulCoefDic[refFactory.factory_id];
				FactoryInfo factoryInfo = new FactoryInfo();
				factoryInfo.Init(refFactory, this.RefWorld, costMul, profit, this.ProfitMul);
				this.factoryDic.Add(refFactory.factory_id, factoryInfo);
			}
		}
		// Applies the CEO-level timer rules and money updates to the new FactoryInfos, so factory
		// 1001 must be among them.
		this.OnCEOUpgrade(null);
	}

	/// <summary>
	/// Resets the total to zero, then asks each factory to refresh its own per-second income.
	/// </summary>
	public void RefreshTotalPerSecondIncome()
	{
		this.FactoriesPerSecondIncome = 0.0;
		foreach (FactoryInfo factoryInfo in this.factoryDic.Values)
		{
			factoryInfo.RefreshSecondCoinIncome();
		}
	}

	public FactoryInfo GetCurrentFactory()
	{
		return this.factoryDic[this.CurFactoryID];
	}

	/// <summary>
	/// Returns 0 when no world row has this factory_id.
	/// </summary>
	public int GetWorldID(int factoryID)
	{
		return (from x in RefWorldCoef.Items
		where x.factory_id == factoryID
		select x.WorldID).FirstOrDefault<int>();
	}

	public FactoryInfo GetNextFactory(bool isNext = true)
	{
		return this.factoryDic[this.GetNextFactoryID(isNext)];
	}

	public FactoryInfo GetFactoryInfoFromID(int factoryID)
	{
		return this.factoryDic[factoryID];
	}

	/// <summary>
	/// Null when no map row matches the current factory.
	/// </summary>
	public RefMap GetCurrentMap()
	{
		return (from x in RefMapCoef.Items
		where x.factory_id == this.CurFactoryID
		select x).FirstOrDefault<RefMap>();
	}

	public RefMap GetMapFromID(int id)
	{
		return (from x in RefMapCoef.Items
		where x.factory_id == id
		select x).FirstOrDefault<RefMap>();
	}

	/// <summary>
	/// Sums floor counts of worlds up to UnlockWorldCoef, then adds portalCount times the profile
	/// world's floor count; worlds of 10 and 15 floors, 2 portals and a 15-floor world give 25 + 30
	/// = 55.
	/// </summary>
	public int GetUnlockFloorCount()
	{
		int floorCount = (from x in RefWorldCoef.Items
		where x.WorldID <= GameConfig.UnlockWorldCoef && x.floor_count > 0
		select x.floor_count).Sum();
		int worldId = Singleton<ProfileManager>.Instance.worldId;
		int floor_count = RefWorldCoef.Items.FirstOrDefault(x => x.WorldID == worldId).floor_count;
		int portalFloorCount = Singleton<ProfileManager>.Instance.portalCount * floor_count;
		return floorCount + portalFloorCount;
	}

	public float GetBoostSpeedMul()
	{
		float result = 1f;
		if (this.BoostOpen)
		{
			result = 1.5f;
		}
		return result;
	}

	/// <summary>
	/// Truncated to int: CEO level 3 with offset 15 gives 600 − 30 − 15 = 555.
	/// </summary>
	public int GetCollectTime()
	{
		return (int)(MAX_COLLECT_TIME - FactoryMgr.CollectLevelMap[this.factoryDic[1001].FactoryInfoData.factoryCEOLvl] - this.offsetCollectTime);
	}

	/// <summary>
	/// Used by OnOpenBoost to set ConfirmTime, so the boost lasts 300 seconds plus the upgrade's
	/// extra time.
	/// </summary>
	public int GetBoostTime()
	{
		return 300 + (int)this.factoryDic[1001].FactoryUpgradeData.GetSingleBoostTimeWhenDouble();
	}

	/// <summary>
	/// Passes the 1-based position of the current factory, 1 for factory 1001.
	/// </summary>
	public int GetPointCount()
	{
		return MUtil.GetPageValue(this.CurFactoryID - 1001 + 1, Map_Data.Items);
	}

	/// <summary>
	/// True if any of the first CurWorld.floor_count floors of factory 1001 + index is complete;
	/// the loop does not stop early.
	/// </summary>
	public bool IsFactoryInfoComplete(int index)
	{
		bool result = false;
		for (int i = 0; i < this.RefWorld.CurWorld.floor_count; i++)
		{
			if (this.factoryDic[1001 + index].GetFloorInfo(i).FloorInfoData.isComplete)
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// The next factory is shown only in GameScene1. CurWorldID restarts at 1, and OnEnterNextWorld
	/// is sent after the view has moved.
	/// </summary>
	public void EnterNextWorld()
	{
		if (this.IsShowNextWorld())
		{
			int factory_id = Singleton<FactoryMgr>.Instance.CurFactoryID + 1;
			if (SceneManager.GetActiveScene().name == ConstString.GameScene1)
			{
				this.factoryDic[factory_id].Factory.gameObject.SetActive(true);
			}
			FactoryView.Instance.CurMap.SortingOrder = 10;
			this.CurFactoryID = factory_id;
			FactoryView.Instance.CurMap.SortingOrder = 0;
			this.CurWorldID = 1;
			FactoryView.Instance.ToNextMap(true);
			UIMAIN.Instance.CheckButtonVisual();
			MsgManager.Instance.SendMsg("OnEnterNextWorld", new object[0]);
		}
	}

	/// <summary>
	/// Raises the CEO level step by step up to GameConfig.CEOLevelNextOpen and leaves it unchanged
	/// if it is already there. The offset becomes level × 5, so level 5 gives 25 and a collect
	/// period of 600 − 50 − 25 = 525.
	/// </summary>
	public void UnlockAll()
	{
		this.CurWorldID = RefWorldCoef.Items.Last<RefWorld>().WorldID;
		Singleton<EntranceView>.Instance.InitView(this.factoryDic[this.CurFactoryID]);
		for (int i = this.factoryDic[1001].FactoryInfoData.factoryCEOLvl + 1; i <= GameConfig.CEOLevelNextOpen; i++)
		{
			this.factoryDic[1001].FactoryInfoData.factoryCEOLvl = i;
		}
		this.factoryDic[1001].FactoryInfoData.offsetCollectTime = this.factoryDic[1001].FactoryInfoData.factoryCEOLvl * 5;
		MsgManager.Instance.SendMsg("OnCEOUpgrade", new object[]
		{
			this.factoryDic[1001].FactoryInfoData
		});
	}

	public int GetPortalID()
	{
		return this.CurFactoryID + Singleton<ProfileManager>.Instance.portalCount;
	}

	/// <summary>
	/// Stops at the first factory whose CoinPerCollect reaches 1.
	/// </summary>
	public bool HasIncome()
	{
		bool result = false;
		foreach (FactoryInfo factoryInfo in this.factoryDic.Values)
		{
			if (factoryInfo.CoinPerCollect >= 1.0)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Clamped between 1001 and one below the largest factory_id in the world table; going back
	/// from 1001 stays at 1001.
	/// </summary>
	public int GetNextFactoryID(bool isNext = true)
	{
		int val = isNext ? (this.CurFactoryID + 1) : (this.CurFactoryID - 1);
		val = Mathf.Max(1001, val);
		val = Mathf.Min((from x in RefWorldCoef.Items
		select x.factory_id).Max() - 1, val);
		return val;
	}

	public bool IsShowNextWorld()
	{
		// The next world shows once this factory's last floor is complete, if there is a next one.
		return this.factoryDic.ContainsKey(this.CurFactoryID + 1) && this.GetCurrentFactory().Factory.LastFloor.FloorInfoData.isComplete;
	}

	public bool IsShowPreWorld()
	{
		return this.CurFactoryID != 1001;
	}

	/// <summary>
	/// True when the current factory's top floor, index floor_num − 1, is complete.
	/// </summary>
	public bool IsShowPortalWorld()
	{
		return this.factoryDic[this.CurFactoryID].GetFloorInfo(this.factoryDic[this.CurFactoryID].RefFactory.floor_num - 1).FloorInfoData.isComplete;
	}

	public bool IsCanPortal()
	{
		return this.GetTotalIncome() > 1000000.0;
	}

	// 所有工厂的金币总和
	public double GetTotalIncome()
	{
		return this.factoryDic.Values.Sum((FactoryInfo x) => x.Coin);
	}

	/// <summary>
	/// Checks floors from index CurWorldID up to the map's floor_count − 1 and fails at the first
	/// saved profitMul below the floor's ProfitMul; an empty range returns true.
	/// </summary>
	public bool IsLastFloorCanUnlock()
	{
		for (int i = this.CurWorldID; i < this.GetCurrentMap().floor_count; i++)
		{
			if (this.GetFactoryInfoFromID(this.CurFactoryID).GetFloorInfo(i).FloorInfoData.profitMul < Singleton<FactoryMgr>.Instance.GetFactoryInfoFromID(this.CurFactoryID).GetFloorInfo(i).ProfitMul)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Scans from the top floor down to index CurWorldID − 1 and takes the first incomplete floor.
	/// Views number floors in reverse, so with floor_num 10, index 7 maps to FloorID 2. Returns
	/// null when no view matches or every scanned floor is complete.
	/// </summary>
	public FloorView GetLastLockFloorView()
	{
		for (int i = this.GetCurrentMap().floor_count - 1; i >= this.CurWorldID - 1; i--)
		{
			if (!this.GetFactoryInfoFromID(this.CurFactoryID).GetFloorInfo(i).FloorInfoData.isComplete)
			{
				RefFactory refFactoryByFactoryID = RefFactoryCoef.GetRefFactoryByFactoryID(this.CurFactoryID);
				for (int j = 0; j < FactoryView.Instance.CurMap.FloorViews().Length; j++)
				{
					if (FactoryView.Instance.CurMap.FloorViews()[j].FloorID == refFactoryByFactoryID.floor_num - 1 - i)
					{
						return FactoryView.Instance.CurMap.FloorViews()[j];
					}
				}
				return null;
			}
		}
		return null;
	}

	/// <summary>
	/// Rebuilds ProfitMul from Prestige plus each item upgrade's level × Produce. BoostMul uses
	/// BoostOpen as it was before this call, so it changes one refresh after BoostOpen.
	/// </summary>
	private void RefreshProfit()
	{
		bool boostOpen = this.BoostOpen;
		this.ProfitMul = 1.0 + FactoryMgr.Prestige * FactoryConfig.CoinPowCoef;
		this.RefreshMul = 1.0;
		foreach (ItemUpgradeData itemUpgradeData in Singleton<ProfileManager>.Instance.itemUpgradeDatas)
		{
			this.ProfitMul += itemUpgradeData.CurLevel * (double)CEOUpgradeConfig.Instance.refCEOUpgradeList[itemUpgradeData.Index].Produce;
		}
		for (int i = FactoryConfig.WorldOpenRefreshMin; i <= FactoryConfig.WorldOpenRefreshMax; i++)
		{
			if (Singleton<ProfileManager>.Instance.refreshGrade >= FactoryConfig.GetCEORefreshGrade(i))
			{
				// An exact match moves the saved refreshGrade up by worldId − i, but at least 1,
				// for example 3 when worldId is 5 and i is 2; later thresholds in the loop compare
				// against the new value.
				if (Singleton<ProfileManager>.Instance.refreshGrade == FactoryConfig.GetCEORefreshGrade(i))
				{
					Singleton<ProfileManager>.Instance.refreshGrade += Mathf.Max(1, Singleton<ProfileManager>.Instance.worldId - i);
				}
				double grade = FactoryConfig.GetGrade(Singleton<ProfileManager>.Instance.refreshGrade);
				// RefreshMul starts from 1 on every call and takes the grade of each threshold met.
				this.RefreshMul *= grade;
			}
		}
		this.BoostOpen = (Time.time < FactoryMgr.ConfirmTime);
		this.BoostMul = (boostOpen ? BoostConfig.BoostMul : 1f);
		this.AutoCollect = Singleton<ProfileManager>.Instance.rewardAutoCollect;
	}

	private const string CURRENT_FACTORY_ID_KEY = "CURRENT_FACTORY_ID_KEY";

	private int m_curFactoryID;

	private const string CUR_WORLD_ID_KEY = "CUR_WORLD_ID_KEY";

	private int m_curWorldID;

	/// <summary>
	/// Holds the UTC save time in whole seconds as a string; Init treats the key's presence as a
	/// previous save.
	/// </summary>
	private const string SAVE_TIME_KEY = "SAVE_TIME_KEY";

	/// <summary>
	/// Both maxima also mark their countdown as stopped.
	/// </summary>
	public const float MAX_BOOST_TIME = 300f;

	public const float MAX_COLLECT_TIME = 600f;

	private float collectTime;

	private float lastCollectTime;

	/// <summary>
	/// Copied from factory 1001 in OnCEOUpgrade and subtracted in GetCollectTime.
	/// </summary>
	private float offsetCollectTime;

	private float boostTime;

	private int maxWorldID;

	private float extraAutoTime;

	private float extraBoostTime;

	private Dictionary<int, RefWorld> refWorldDic;

	/// <summary>
	/// Keyed by factory_id from RefFactoryCoef.
	/// </summary>
	private Dictionary<int, FactoryInfo> factoryDic;

	// 每个CEO等级缩短的收集时间(秒)
	public static readonly float[] CollectLevelMap = new float[] { 0f, 10f, 20f, 30f, 40f, 50f };

	/// <summary>
	/// Scaled by FactoryConfig.CoinPowCoef into ProfitMul.
	/// </summary>
	public static double Prestige;

	// 加速结束的时间
	public static float ConfirmTime;

	/// <summary>
	/// Each FactoryInfo receives the value current when InitDic creates it; RefreshProfit
	/// recomputes it afterwards.
	/// </summary>
	public double ProfitMul = 1.0;

	public double RefreshMul = 1.0;
}
