using UnityEngine;
using UnityEngine.UI;

public class GroupItemView
{
	protected GameObject ItemGO { get; }

	protected Transform Trans { get; }

	/// <summary>
	/// Virtual so that subclasses can bind a row to its ShopItemInfo differently.
	/// </summary>
	public virtual void SetData(ShopItemInfo _info)
	{
	}

	public virtual void Clear()
	{
	}

	public virtual void Refresh()
	{
	}

	public virtual void OnClick()
	{
	}

	protected Text txtTitle;

	protected Image imgIcon;

	protected Text txtMul;

	protected Button button;

	protected Text txtCost;

	/// <summary>
	/// Public field, so code outside this view can read or overwrite it.
	/// </summary>
	public ShopItemInfo info;
}
