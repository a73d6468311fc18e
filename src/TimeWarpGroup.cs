/*
 * A shop group whose newly made rows are TimeWarpView objects; its list refresh runs only the base
 * one.
 */
using UnityEngine;

public class TimeWarpGroup : ShopGroupView
{
	public TimeWarpGroup(GameObject _itemGO) : base(_itemGO)
	{
	}

	protected override GroupItemView NewView(GameObject go) => new TimeWarpView(go);

	public override void RefreshList()
	{
		base.RefreshList();
	}
}
