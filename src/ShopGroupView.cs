using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopGroupView
{
	protected Text txtTitle;

	protected GameObject itemPrefab;

	protected List<GroupItemView> viewList;

	public List<ShopItemInfo> items = new List<ShopItemInfo>();

	protected GameObject ItemGO { get; }

	public void SetData()
	{
	}

	public void ClearData()
	{
	}

	/// <summary>
	/// Virtual so that subclasses such as TimeWarpGroup can replace the list refresh.
	/// </summary>
	public virtual void RefreshList()
	{
	}
}
