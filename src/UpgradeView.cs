/*
 * Component on each upgrade scroll cell that shows one UpgradeInfo and handles its buttons.
 * Because cells are reused, SetData looks up child objects only the first time, then swaps in the
 * new info, rewires the free button for boost rows and redraws through Refresh. The upgrade button
 * calls Upgrade on the info. The free button of a boost row plays a reward ad and sends a
 * Msg_ChangeCritical, keyed by its type name, through MsgManager.
 */
using System;
using System.Runtime.CompilerServices;
using DG.Tweening;
using LorraVia;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeView : MonoBehaviour
{
	private GameObject ItemGO;

	private Transform Trans;

	private Image imgOver;

	private Image imgIcon;

	private Text txtLv;

	private Text txtName;

	private Text txtDesc;

	private Image imgFill;

	private Text txtFill;

	private Button btnUpgrade;

	private Transform trBtnUnactive;

	private Text txtCost;

	private Image imgLock;

	private UpgradeInfo upgradeInfo;

	private bool canUpgrade;

	private bool isMax;

	private int curUpgradeID;

	private Button btnFree;

	private Text txtFreeCount;

	private void Init(GameObject _itemGO)
	{
		this.ItemGO = _itemGO;
		this.Trans = this.ItemGO.transform;
		this.imgOver = this.ItemGO.transform.Find("Image_Over").GetComponent<Image>();
		this.imgIcon = this.ItemGO.transform.Find("Image_Icon").GetComponent<Image>();
		this.txtLv = this.ItemGO.transform.Find("Text_Lv").GetComponent<Text>();
		this.txtName = this.ItemGO.transform.Find("Text_Name").GetComponent<Text>();
		this.txtDesc = this.ItemGO.transform.Find("Text_Desc").GetComponent<Text>();
		this.imgFill = this.ItemGO.transform.Find("Image_Progress").GetComponent<Image>();
		this.txtFill = this.ItemGO.transform.Find("Text_Progress").GetComponent<Text>();
		this.btnUpgrade = this.ItemGO.transform.Find("Button_Upgrade").GetComponent<Button>();
		this.btnUpgrade.onClick.AddListener(this.OnUpgradeClick);
		this.trBtnUnactive = this.ItemGO.transform.Find("Image_Unactive");
		this.txtCost = this.ItemGO.transform.Find("Text_UpgradeTip").GetComponent<Text>();
		this.imgLock = this.ItemGO.transform.Find("Image_Lock").GetComponent<Image>();
	}

	public void SetData(GameObject _itemGO, UpgradeInfo _info)
	{
		// Init runs only on the first SetData for this component, so the upgrade button listener
		// is bound once.
		if (this.ItemGO == null)
		{
			this.Init(_itemGO);
		}
		// A reused cell may still hold the free listener of its previous boost row; removing it
		// first stops one click from playing two ads.
		if (this.btnFree != null)
		{
			this.btnFree.onClick.RemoveAllListeners();
		}
		this.upgradeInfo = _info;
		if (_info.curUpgradeInfo.ParentItemType.Equals("boost"))
		{
			// Boost rows take their free count and ad id from the item_crittotal shop item, and
			// Button_Free and Text_FreeCount are looked up here.
			ShopItemInfo itemInfo = this.upgradeInfo.GetItemInfo("item_crittotal");
			this.btnFree = this.ItemGO.transform.Find("Button_Free").GetComponent<Button>();
			this.txtFreeCount = this.ItemGO.transform.Find("Text_FreeCount").GetComponent<Text>();
			this.btnFree.onClick.AddListener(delegate()
			{
				SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
				AdManager.Instance.ShowRewardAD(itemInfo.id, new Action(delegate()
				{
					if ("item_crittotal" == itemInfo.id)
					{
						Msg_ChangeCritical msg = new Msg_ChangeCritical(3f, CriticalType.OTHER);
						this.SendMessage<Msg_ChangeCritical>(msg);
					}
				}));
			});
			// With no free uses left, the lock shows and the count text is blank; a
			// remainFreeCount of 0 gives an empty label.
			if (itemInfo.remainFreeCount > 0)
			{
				this.imgLock.gameObject.SetActive(false);
				this.txtFreeCount.text = itemInfo.remainFreeCount.ToString();
			}
			else
			{
				this.imgLock.gameObject.SetActive(true);
				this.txtFreeCount.text = string.Empty;
			}
		}
		else
		{
			// Other rows show the lock while the upgrade is not unlocked.
			this.imgLock.gameObject.SetActive(!_info.IsUnLock());
		}
		this.Refresh();
	}

	public void ClearData()
	{
		if (this.btnFree != null)
		{
			this.btnFree.onClick.RemoveAllListeners();
		}
	}

	/// <summary>
	/// The cost shows MAX at the max level and the free count while upgrades are free; the unactive
	/// button shows while the upgrade can't be bought.
	/// </summary>
	private void Refresh()
	{
		this.canUpgrade = this.upgradeInfo.CanUpgrade();
		this.isMax = this.upgradeInfo.IsMax();
		this.txtName.text = this.upgradeInfo.refUpgrade.Name;
		this.txtLv.text = "Lv." + this.upgradeInfo.Lv;
		this.txtDesc.text = this.upgradeInfo.refUpgrade.Desc;
		this.imgFill.fillAmount = this.upgradeInfo.GetLvProgress();
		this.txtFill.text = "x" + this.upgradeInfo.GetProfitStr();
		int free = this.upgradeInfo.CanFreeUpgradeCount();
		// When the row is not at max, a CanFreeUpgradeCount of 2 shows Free x2, and a count of 0
		// shows the cost formatted through ProfitExchangeStr.
		this.txtCost.text = this.isMax ? "MAX" : (free > 0 ? "Free x" + free : ProfitExchangeStr.ExchangeStr(this.upgradeInfo.GetCost()));
		this.imgOver.gameObject.SetActive(this.isMax);
		this.trBtnUnactive.gameObject.SetActive(!this.canUpgrade);
	}

	//金币不足或满级时Upgrade不做任何事; 升级后窗口收到消息刷新各行
	private void OnUpgradeClick()
	{
		SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
		this.upgradeInfo.Upgrade();
	}

	private void OnFreeClick()
	{
		SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
	}

	private void SuccessAD()
	{
	}

	//把消息发给监听这个类型的界面
	private void SendMessage<T>(T _msg)
	{
		// The key is the type's short name, such as Msg_ChangeCritical, which is the name
		// TopPanelProxy registers for.
		MsgManager.Instance.SendMsg(typeof(T).Name, _msg);
	}
}
