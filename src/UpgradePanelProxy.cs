/*
 * Runs one tab of the upgrade window for a single UpgradeType, filling a recycling scroll view
 * with that type's upgrade rows. The tab button asks the window to switch to this type. OnPreOpen
 * binds the scroll cell callback and the title button before OnOpen calls Show, which reloads the
 * list; each visible cell then gets its UpgradeInfo through ScrollCallBack by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CircularScrollView;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UpgradePanelProxy
{
	public GameObject ItemGO;

	public Transform Trans;

	public Transform viewPrefab;

	public UpgradeType upgradeType;

	private Button btnTitle;

	private UICircularScrollView circularScroll;

	private ScrollRect SR;

	public List<UpgradeView> viewList = new List<UpgradeView>();

	private List<UpgradeInfo> infoList = new List<UpgradeInfo>();

	//页签顶部
	public Transform TopPart;

	public UpgradePanelProxy(GameObject _itemGO, GameObject _btnGO, UpgradeWindow _window, UpgradeType _type)
	{
		this.ItemGO = _itemGO;
		this.Trans = _itemGO.transform;
		this.upgradeType = _type;
		this.TopPart = this.Trans.Find("TopPart");
		this.btnTitle = this.TopPart.Find("BtnTitle").GetComponent<Button>();
		this.circularScroll = this.Trans.GetComponentInChildren<UICircularScrollView>();
		this.SR = this.Trans.GetComponentInChildren<ScrollRect>();
		// The lambda captures _type, so the button always switches to the type this proxy was
		// built with, even after Show changes upgradeType.
		_btnGO.GetComponent<Button>().onClick.AddListener(() => _window.ChangeUpgradeType(_type));
	}

	public void OnPreOpen()
	{
		this.SetData();
	}

	public void OnOpen()
	{
		this.Show(this.upgradeType);
	}

	public void OnClose()
	{
		this.ClearData();
	}

	//切换页签显示
	public void OnSwitch(bool _isOn)
	{
		this.ItemGO.SetActive(_isOn);
	}

	public void Refresh()
	{
		this.RefreshList();
	}

	public void SetData()
	{
		// Must run before RefreshList, since ReloadData asks _CellForRow to fill cells; the title
		// listener is cleared first so that reopening does not bind it twice.
		this.viewPrefab = this.circularScroll.nodePrefab;
		this.circularScroll._CellForRow = this.ScrollCallBack;
		this.btnTitle.onClick.RemoveAllListeners();
		this.btnTitle.onClick.AddListener(new UnityAction(this.OnTitleClick));
		// Room uses one title sprite, and every other type uses the other.
		if (this.upgradeType.Equals(UpgradeType.Room))
		{
			this.btnTitle.image.sprite = CommonTools.LoadSprite("Shop/shuxingliangou", false);
		}
		else
		{
			this.btnTitle.image.sprite = CommonTools.LoadSprite("Shop/reduceshuxingliangou", false);
		}
	}

	private IEnumerator CoDelay()
	{
		yield return new WaitForSeconds(0.4f);
		yield break;
	}

	public void ClearData()
	{
	}

	/// <summary>
	/// ID indexes infoList, which RefreshList replaces before setting the cell count to its size.
	/// </summary>
	private void ScrollCallBack(GameObject cell, int ID)
	{
		cell.GetComponent<UpgradeView>().SetData(cell, this.infoList[ID]);
	}

	public void OnTitleClick()
	{
		SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
		UIManager.Instance.OpenUI(UIName.Battle, false, new object[]
		{
			this.upgradeType
		});
	}

	public void Show(UpgradeType _currentType)
	{
		this.upgradeType = _currentType;
		// The Owned type hides the title button that opens Battle; every other type shows it.
		if (_currentType.Equals(UpgradeType.Owned))
		{
			this.btnTitle.gameObject.SetActive(false);
		}
		else
		{
			this.btnTitle.gameObject.SetActive(true);
		}
		this.RefreshList();
	}

	public void RefreshList()
	{
		this.infoList = UpgradeMgr.Instance.GetTypeList(this.upgradeType);
		this.circularScroll.SetCellCount(this.infoList.Count);
		this.circularScroll.ReloadData();
	}
}
