/*
 * Wraps a panel GameObject and caches its transform at construction; SetData, ClearData, Update,
 * both open handlers and RefreshHeight change nothing, and GetTimerView returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimePanelProxy
{
	public GameObject ItemGO { get; }

	public Transform Trans { get; }

	public TimePanelProxy(GameObject itemGO)
	{
		this.ItemGO = itemGO;
		// The transform is read once here, so a null itemGO throws at construction.
		this.Trans = itemGO.transform;
	}

	public void SetData()
	{
	}

	public void ClearData()
	{
	}

	public void Update()
	{
	}

	private void AutoCollectOpen(object[] objs)
	{
	}

	private void SpeedBoostOpen(object[] objs)
	{
	}

	private TimeProgressView GetTimerView(FlyRewardType type)
	{
		return null;
	}

	private void RefreshHeight()
	{
	}

	private RectTransform rectTr;

	private GridLayoutGroup gridLayout;

	private float curTime;

	private float refreshTime;

	private List<TimeProgressView> viewList;

	private int activeCount;
}
