/*
 * Drives the top bar of the main screen: it looks up its buttons and child panels once in the
 * constructor, routes clicks to sounds, UI openings and messages, and listens on MsgManager
 * between OnOpen and OnClose. Update must be called each frame to keep the spin button, the
 * multiple label and the boost countdown current. The multiple button opens the TimeWarp UI only
 * after TimeWarpView has stored a TimeSpeedInfo. The critical and ad-time messages posted by
 * TimeWarpView and UpgradeView set the cash multiplier in the BuffManager and later reset it.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TopPanelProxy
{
	private Button btnSpin;

	private Button btnNewFloor;

	private Text txtMultiple;

	private Button btnMultiple;

	private CEOPanelProxy ceoPanelProxy;

	private TipPanelProxy tipPanelProxy;

	private TimePanelProxy timePanelProxy;

	private TimeWarpGroup timeWarpGroup;

	public GameObject ItemGO { get; }

	public Transform Trans { get; }

	/// <summary>
	/// Each child name must exist under itemGO, since every Find result is dereferenced directly;
	/// the time warp group is built later, on first use.
	/// </summary>
	public TopPanelProxy(GameObject itemGO)
	{
		this.ItemGO = itemGO;
		this.Trans = itemGO.transform;
		this.btnSpin = this.Trans.Find("BtnSpin").GetComponent<Button>();
		this.btnNewFloor = this.Trans.Find("BtnNewFloor").GetComponent<Button>();
		this.btnMultiple = this.Trans.Find("BtnMultiple").GetComponent<Button>();
		this.txtMultiple = this.Trans.Find("BtnMultiple/TxtMultiple").GetComponent<Text>();
		this.ceoPanelProxy = new CEOPanelProxy(this.Trans.Find("CEOPanel").gameObject);
		this.timePanelProxy = new TimePanelProxy(this.Trans.Find("TimePanel").gameObject);
		this.btnSpin.onClick.AddListener(this.OnBtnSpinClick);
		this.btnNewFloor.onClick.AddListener(this.OnBtnNewFloorClick);
		this.btnMultiple.onClick.AddListener(this.OnBtnMultipleClick);
	}

	/// <summary>
	/// Each message registered here has a matching UnregisterMsg in OnClose with the same name and
	/// handler.
	/// </summary>
	public void OnOpen()
	{
		Singleton<MotherMgr>.Instance.ShowBoostCountdown();
		Singleton<MotherMgr>.Instance.RefreshBoostCountdown();
		// SHOP/STOP_WINDOWS has two handlers, and the first one calls OnClose, which removes every
		// registration made here.
		MsgManager.Instance.RegisterMsg("SHOP/STOP_WINDOWS", this.OnUnlockAllView);
		MsgManager.Instance.RegisterMsg("SHOP/STOP_WINDOWS", this.OnCameraClosetChange);
		MsgManager.Instance.RegisterMsg("CameraMove/OnClosetChange", this.OnFloorUnlock);
		MsgManager.Instance.RegisterMsg("Balance/FactorChange", this.FactorChange);
		MsgManager.Instance.RegisterMsg("Msg/GoldChange", this.OnGoldChange);
		MsgManager.Instance.RegisterMsg("Camera/Move", this.OnShowTopPanel);
		MsgManager.Instance.RegisterMsg("Camera/Move/Start", this.OnHideTopPanel);
		MsgManager.Instance.RegisterMsg("Msg_ChangeCritical", this.OnTotalBoostMulChange);
		MsgManager.Instance.RegisterMsg("Msg_ADTime", this.OnADTime);
	}

	public void OnClose()
	{
		Singleton<MotherMgr>.Instance.HideBoostCountdown();
		MsgManager.Instance.UnregisterMsg("SHOP/STOP_WINDOWS", this.OnUnlockAllView);
		MsgManager.Instance.UnregisterMsg("SHOP/STOP_WINDOWS", this.OnCameraClosetChange);
		MsgManager.Instance.UnregisterMsg("CameraMove/OnClosetChange", this.OnFloorUnlock);
		MsgManager.Instance.UnregisterMsg("Balance/FactorChange", this.FactorChange);
		MsgManager.Instance.UnregisterMsg("Msg/GoldChange", this.OnGoldChange);
		MsgManager.Instance.UnregisterMsg("Camera/Move", this.OnShowTopPanel);
		MsgManager.Instance.UnregisterMsg("Camera/Move/Start", this.OnHideTopPanel);
		MsgManager.Instance.UnregisterMsg("Msg_ChangeCritical", this.OnTotalBoostMulChange);
		MsgManager.Instance.UnregisterMsg("Msg_ADTime", this.OnADTime);
	}

	/// <summary>
	/// Unregisters all of this proxy's messages and hides the boost countdown; they come back only
	/// on the next OnOpen.
	/// </summary>
	private void OnUnlockAllView(object[] _objs)
	{
		this.OnClose();
	}

	private void OnCameraClosetChange(object[] _objs)
	{
	}

	private void OnFloorUnlock(object[] _objs)
	{
	}

	private void FactorChange(object[] _objs)
	{
	}

	private void OnGoldChange(object[] _objs)
	{
	}

	private void OnBtnNewFloorClick()
	{
		SoundManager.PlayEffect(MUSIC.Effect_UnLock, false, false);
		// Plays the unlock sound, then sends Unlock/ClosetImmediately to its listeners with an
		// empty payload.
		MsgManager.Instance.SendMsg("Unlock/ClosetImmediately", new object[0]);
	}

	private void OnHideTopPanel(object[] _objs)
	{
	}

	private void OnShowTopPanel(object[] _objs)
	{
	}

	/// <summary>
	/// Polled every frame, so the spin button follows boost-ad availability, the boost countdown
	/// counts and TxtMultiple shows the time warp's multiple without events; the spin button stays
	/// hidden while MotherMgr is null.
	/// </summary>
	public void Update()
	{
		bool active = Singleton<MotherMgr>.Instance != null && Singleton<MotherMgr>.Instance.CanPlayBoostAD();
		this.btnSpin.gameObject.SetActive(active);
		this.txtMultiple.text = "x" + TopPanelModel.Instance.multiple;
		// The null-conditional call skips the refresh when MotherMgr has no instance, matching the
		// check used for the spin button.
		Singleton<MotherMgr>.Instance?.RefreshBoostCountdown();
	}

	private void OnBtnSpinClick()
	{
		SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
		UIManager.Instance.OpenUI(UIName.PopShareSoundTip, false, new object[0]);
	}

	private void OnBtnMultipleClick()
	{
		// Requires a TimeSpeedInfo of level 1 or more, which TimeWarpView's free button stores;
		// until then the click does nothing, not even the sound.
		if (TopPanelModel.Instance.timeSpeedInfo != null && TopPanelModel.Instance.timeSpeedInfo.currLevel >= 1)
		{
			SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
			UIManager.Instance.OpenUI(UIName.TimeWarp, false, new object[0]);
			// The group is built once from the opened TimeWarp UI and cached with the shop items;
			// SetData runs on every open to refill it.
			this.timeWarpGroup ??= new TimeWarpGroup(UIManager.Instance.Get("UI/TimeWarp").transform.Find("TimeWarpGroup").gameObject) { items = RefShopItem.GetItems(false) };
			this.timeWarpGroup.SetData();
		}
	}

	// 广告暴击: 收益的金币倍数变为消息给的值, 持续Msg_ADTime给的时间
	private void OnTotalBoostMulChange(object[] _objs)
	{
		// The first argument must be a Msg_ChangeCritical: the time warp ad sends 500, and the
		// boost row in UpgradeView sends 3.
		Singleton<DataManager>.Instance.BuffManager.CashMul = ((Msg_ChangeCritical)_objs[0]).value;
	}

	private void OnADTime(object[] _objs)
	{
		// Resets CashMul to 1 after the message's time, for example 30 seconds from TimeWarpView;
		// UpgradeView sends no Msg_ADTime alongside its value of 3.
		Timer.DelayInvoke(() => Singleton<DataManager>.Instance.BuffManager.CashMul = 1f, ((Msg_ADTime)_objs[0]).time);
	}

	private void RefreshBoost()
	{
	}

	public void ShowBtn(bool isShow)
	{
		// Showing refreshes the new floor tip; hiding closes the CEO panel when one exists.
		if (isShow)
		{
			this.RefreshNewFloorTip();
		}
		else if (this.ceoPanelProxy != null)
		{
			this.ceoPanelProxy.OnClose();
		}
	}

	private void RefreshNewFloorTip()
	{
	}
}
