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

	public ShopGroupView(GameObject _itemGO)
	{
		ItemGO = _itemGO;
	}

	/// <summary>
	/// Builds a row on UI/ShopItem under the group for each item; a later call refreshes the rows.
	/// </summary>
	public void SetData()
	{
		itemPrefab = Resources.Load<GameObject>("UI/ShopItem");
		viewList ??= new List<GroupItemView>();
		RefreshList();
	}

	public void ClearData()
	{
	}

	// The group's row on a new UI/ShopItem; a TimeWarpGroup makes TimeWarpView rows.
	protected virtual GroupItemView NewView(GameObject go) => new BoostView(go);

	/// <summary>
	/// Makes a row for each item that has none yet and binds every row to its item.
	/// Virtual so that subclasses such as TimeWarpGroup can replace the list refresh.
	/// </summary>
	public virtual void RefreshList()
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (i == viewList.Count)
			{
				GameObject go = Object.Instantiate(itemPrefab, ItemGO.transform);
				go.name = items[i].id;
				viewList.Add(NewView(go));
			}
			viewList[i].SetData(items[i]);
		}
	}
}
