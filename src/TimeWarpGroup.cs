using UnityEngine;

public class TimeWarpGroup : ShopGroupView
{
	public TimeWarpGroup(GameObject _itemGO) : base(_itemGO)
	{
	}

	/// <summary>
	/// Runs in place of the base version, even when called through a ShopGroupView reference.
	/// </summary>
	public override void RefreshList()
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (i == viewList.Count)
			{
				GameObject go = Object.Instantiate(itemPrefab, ItemGO.transform);
				go.name = items[i].id;
				viewList.Add(new TimeWarpView(go));
			}
			viewList[i].SetData(items[i]);
		}
	}
}
