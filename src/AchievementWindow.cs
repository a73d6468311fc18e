/*
 * Drives the achievement list window: it fills a circular scroll view with one AchievementView per
 * entry from RefAchievement, and shows a milestone panel once per factory type. Opening the window
 * schedules CoDelay after 0.6 s. CoDelay reloads dataList through ClearMsg and InitMsg and sets
 * the cell count, and the scroll view then calls ScrollCallBack for each cell it binds. InitCtrl
 * has to run first, because it wires the scroll callback and the buttons and looks up every
 * control the later methods use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.UI.ScrollRect;

public class AchievementWindow : BaseWindowWrapper<AchievementWindow>
{

	private Button btnClose = null;

	private Transform viewPrefab;
	/// <summary>
	/// Every view that ScrollCallBack has bound, kept so ClearMsg can destroy their game objects
	/// before the next reload.
	/// </summary>
	private List<AchievementView> viewList;
	private int showCount;

	private CircularScrollView.UICircularScrollView circularScroll;

	/// <summary>
	/// Rows for the current list. ScrollCallBack indexes this by cell ID, and the cell count comes
	/// from its Count, which keeps the IDs in range.
	/// </summary>
	private List<AchievementData> dataList;

	//GO
	private Transform completePanel = null;
	private Text txtTip = null;
	private Button btnOK = null;

	private ScrollRect SR = null;

	/// 初始化控件
	protected override void InitCtrl() {
		circularScroll = transform.GetComponentInChildren<CircularScrollView.UICircularScrollView>();
		// The scroll view calls this back for each cell it shows, passing the cell and its row
		// index.
		circularScroll._CellForRow = this.ScrollCallBack;
		viewPrefab = circularScroll.GetCellObject(0).transform;
		viewList = new List<AchievementView>();
		btnClose=GetTransform("btnClose").GetComponent<Button>();
		btnClose.onClick.AddListener (OnCloseClick);
		
		completePanel = GetTransform("CompletePanel");
		txtTip = GetTransform("txtTip").GetComponent<Text>();
		btnOK = GetTransform("btnOK").GetComponent<Button>();
		btnOK.onClick.AddListener (OnOKClick);

		SR = GetTransform<ScrollRect>("SR");
	}

	protected override void OnPreOpen()
    {
		// The milestone panel shows only when ShowComplete opens the window.
		completePanel.gameObject.SetActive(false);
	}
	
	protected override void OnOpen()
    {
		// Starts the refresh 0.6 s after opening, through the static Instance rather than through
		// this object.
		Timer.DelayInvoke(() =>
		{
			AchievementWindow.Instance.StartCoroutine(AchievementWindow.Instance.CoDelay());
		}, 0.6f);
	}

	/// <summary>
	/// 协程延迟刷新Grid.
	/// </summary>
	IEnumerator CoDelay()
	{
		///由于初始化Data.cellSize 必须在grid.enabled = false的情况下才会得到正确的值
		///之后重新开启grid.enabled = true 又会更改grid的相关属性
		///所以只能使用协程加(2/30) 的时间延迟修改,使grid由于enabled被启用而更改的属性失效
		yield return new WaitForSeconds(2f / 30);
		var gridLayout = circularScroll.GetComponent<UnityEngine.UI.GridLayoutGroup>();
		gridLayout.enabled = false;
		yield return null;
		// The list scrolls vertically unless the direction is CIRCULAR, in which case it scrolls
		// only horizontally.
		SR.vertical = circularScroll._Direction != CircularScrollView.UICircularScrollView.Direction.CIRCULAR;
		SR.horizontal = circularScroll._Direction == CircularScrollView.UICircularScrollView.Direction.CIRCULAR;
		ClearMsg();
		InitMsg();
		yield return null;
		// dataList must already be loaded at this point, since the scroll view will ask for rows 0
		// to showCount - 1.
		circularScroll.SetCellCount(showCount);
		circularScroll.ReloadData();
		
		yield return new WaitForSeconds(2f / 30);
		gridLayout.enabled = true;
		// (0, 1) is the top-left in normalized coordinates, so the list opens at its first row.
		SR.normalizedPosition = new Vector2(0, 1);
	}

    protected override void InitMsg()
    {
		dataList = RefAchievement.GetAchievementDataList();

		showCount = dataList.Count;

	}

    protected override void ClearMsg()
    {
		for (int i = 0; i < viewList.Count; i++)
		{
			Destroy(viewList[i].gameObject);
		}
		viewList.Clear();
		
	}

	
	
	private void ScrollCallBack(GameObject cell, int ID)
    {
		AchievementView view = cell.GetComponent<AchievementView>();
		// A cell without the component gets one added, and a reused cell keeps the one it already
		// has.
		if (view == null) view = cell.AddComponent<AchievementView>();

		view.SetData(cell, dataList[ID]);
		view.Refresh();

		// Keeps each view listed only once, even when its cell is bound to another row.
		if (!viewList.Contains(view))
			viewList.Add(view);

	}

	private void OnCloseClick ()
	{
		Close();
		ControllerManager.Instance.SetVector(Vector3.zero);
		ActionCamera.Instance.SetCamera();
	}

	private void OnOKClick()
	{
		completePanel.gameObject.SetActive(false);
	}

	public void ShowComplete(FactoryType type, float profit)
    {
		/// ABCDEFGHI工厂达到1000的盈利水平,额外奖励50%的收益（功能开启之后,一旦某个工厂达到1000,立刻弹出）
		var worldMoneyMgr = DataManager2020Mgr.Instance.WorldMoneyMgr;
		// The flag is kept per factory type, by its integer value. The panel, the tip text and the
		// sound happen only the first time for each factory.
		if (worldMoneyMgr.isHasCompleteOpen[(int)type]) return; //第一次解锁
		completePanel.gameObject.SetActive(true);
		worldMoneyMgr.isHasCompleteOpen[(int)type] = true;
		// Stores the flag under the key with the type's integer appended, so it is still set on
		// later runs.
		PlayerPrefs.SetInt(WorldMoneyMgr.COMPLETE_OPEN_KEY + (int)type, 1);


		// The cast truncates toward zero: a profit of 1001 gives 1501.5, shown as 1501.
		int bonusProfit = (int)(profit * 1.5f);
		string factoryName = RefBase.GetRef<RefFactory, FactoryType>(ref RefFactory.cacheMap, type).FactoryName;
		// Text 60065 gets the factory name, the base profit and the bonus as arguments 0, 1 and 2.
		txtTip.text = string.Format(Language.GetContent(60065), factoryName, profit, bonusProfit);

		ResourceManger.Instance.GetSingleInstanceFromResources<AudioMgr>().PlaySound(Common.SoundType.Sound_AchieveOpen);
	}
}
