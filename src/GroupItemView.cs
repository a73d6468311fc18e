using UnityEngine;
using UnityEngine.UI;

public class GroupItemView
{
	protected GameObject ItemGO { get; }

	protected Transform Trans { get; }

	/// <summary>
	/// Binds the row's children by name; a row without one of them leaves that field null.
	/// </summary>
	public GroupItemView(GameObject _itemGO)
	{
		ItemGO = _itemGO;
		Trans = _itemGO.transform;
		txtTitle = Trans.Find("txtTitle")?.GetComponent<Text>();
		imgIcon = Trans.Find("imgIcon")?.GetComponent<Image>();
		txtMul = Trans.Find("txtMul")?.GetComponent<Text>();
		button = Trans.Find("button")?.GetComponent<Button>();
		txtCost = Trans.Find("txtCost")?.GetComponent<Text>();
		txtTime = Trans.Find("txtTime")?.GetComponent<Text>();
		txtDesc = Trans.Find("txtDesc")?.GetComponent<Text>();
		txtPrice = Trans.Find("txtPrice")?.GetComponent<Text>();
		btnFree = Trans.Find("btnFree")?.GetComponent<Button>();
		txtFreeCount = Trans.Find("txtFreeCount")?.GetComponent<Text>();
	}

	/// <summary>
	/// Virtual so that subclasses can bind a row to its ShopItemInfo differently.
	/// </summary>
	public virtual void SetData(ShopItemInfo _info)
	{
		info = _info;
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

	protected Text txtTime;

	protected Text txtDesc;

	protected Text txtPrice;

	protected Button btnFree;

	protected Text txtFreeCount;

	/// <summary>
	/// Hides the UI this row is in: its ancestor right under the top UI node.
	/// </summary>
	protected void CloseUI(object _param)
	{
		Transform ui = Trans;
		while (ui.parent != null && ui.parent != UIManager.Instance.TopTR)
		{
			ui = ui.parent;
		}
		ui.gameObject.SetActive(false);
	}

	//把消息发给监听这个类型的界面
	protected void SendMessage<T>(T _msg)
	{
		MsgManager.Instance.SendMsg(typeof(T).Name, _msg);
	}

	/// <summary>
	/// Public field, so code outside this view can read or overwrite it.
	/// </summary>
	public ShopItemInfo info;
}
