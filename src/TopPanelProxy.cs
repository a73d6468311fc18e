using System;
using DG.Tweening;
using I2.Loc;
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

	public GameObject ItemGO { get; }

	public Transform Trans { get; }

	/// <summary>
	/// Each observer added here has a matching RemoveObserver in OnClose with the same name and
	/// handler.
	/// </summary>
	public void OnOpen()
	{
		Singleton<MotherMgr>.Instance.ShowBoostCountdown();
		Singleton<MotherMgr>.Instance.RefreshBoostCountdown();
		// This event has two handlers; OnUnlockAllView calls OnClose, which unregisters both.
		NotificationCenter.AddObserver("SHOP/STOP_WINDOWS", new Action<object[]>(this.OnUnlockAllView));
		NotificationCenter.AddObserver("SHOP/STOP_WINDOWS", new Action<object[]>(this.OnCameraClosetChange));
		NotificationCenter.AddObserver("CameraMove/OnClosetChange", new Action<object[]>(this.OnFloorUnlock));
		NotificationCenter.AddObserver("Balance/FactorChange", new Action<object[]>(this.FactorChange));
		NotificationCenter.AddObserver("Msg/GoldChange", new Action<object[]>(this.OnGoldChange));
		NotificationCenter.AddObserver("Camera/Move", new Action<object[]>(this.OnShowTopPanel));
		NotificationCenter.AddObserver("Camera/Move/Start", new Action<object[]>(this.OnHideTopPanel));
	}

	public void OnClose()
	{
		// Pairs with the ShowBoostCountdown call in OnOpen.
		Singleton<MotherMgr>.Instance.HideBoostCountdown();
		NotificationCenter.RemoveObserver("SHOP/STOP_WINDOWS", new Action<object[]>(this.OnUnlockAllView));
		NotificationCenter.RemoveObserver("SHOP/STOP_WINDOWS", new Action<object[]>(this.OnCameraClosetChange));
		NotificationCenter.RemoveObserver("CameraMove/OnClosetChange", new Action<object[]>(this.OnFloorUnlock));
		NotificationCenter.RemoveObserver("Balance/FactorChange", new Action<object[]>(this.FactorChange));
		NotificationCenter.RemoveObserver("Msg/GoldChange", new Action<object[]>(this.OnGoldChange));
		NotificationCenter.RemoveObserver("Camera/Move", new Action<object[]>(this.OnShowTopPanel));
		NotificationCenter.RemoveObserver("Camera/Move/Start", new Action<object[]>(this.OnHideTopPanel));
	}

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
		// The unlock is only posted here; whoever observes this name does the work.
		NotificationCenter.PostNotification("Unlock/ClosetImmediately", new object[0]);
	}

	private void OnHideTopPanel(object[] _objs)
	{
	}

	private void OnShowTopPanel(object[] _objs)
	{
	}

	/// <summary>
	/// Polled every frame, so the spin button follows boost-ad availability without events; it
	/// stays hidden while MotherMgr is null.
	/// </summary>
	public void Update()
	{
		bool active = Singleton<MotherMgr>.Instance != null && Singleton<MotherMgr>.Instance.CanPlayBoostAD();
		this.btnSpin.gameObject.SetActive(active);
	}

	private void OnBtnSpinClick()
	{
		SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
		UIManager.instance.OpenUI(UIName.PopShareSoundTip, false, new object[0]);
	}

	private void OnBtnMultipleClick()
	{
		// TimeWarp opens only when timeSpeedInfo exists with level 1 or more; otherwise the click
		// plays no sound and does nothing.
		if (TopPanelModel.instance.timeSpeedInfo != null && TopPanelModel.instance.timeSpeedInfo.currLevel >= 1)
		{
			SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
			UIManager.instance.OpenUI(UIName.TimeWarp, false, new object[0]);
		}
	}

	private void OnTotalBoostMulChange(object[] _objs)
	{
	}

	private void RefreshBoost()
	{
	}

	/// <summary>
	/// Showing refreshes the new-floor tip, and hiding closes the CEO panel when one is set.
	/// </summary>
	public void ShowBtn(bool isShow)
	{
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
