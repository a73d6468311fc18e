/*
 * Fills one shop row for the time warp item and wires its free button. Refresh picks the texts and
 * icon from the current TopPanelModel multiple and from role attributes, then rebinds the free
 * button. Every click first records a TimeSpeedInfo with the item's level, which TopPanelProxy
 * checks before it opens the TimeWarp UI. It then runs the branch chosen by freeType: a "daily"
 * item plays a reward ad and, for item_crittotal, posts critical and ad-time messages, while a
 * "slow" item plays an ad and raises the multiple after a delay.
 */
using System;
using DG.Tweening;
using LorraVia;
using UnityEngine;
using UnityEngine.UI;

public class TimeWarpView : GroupItemView
{
	public TimeWarpView(GameObject _itemGO) : base(_itemGO)
	{
	}

	public override void SetData(ShopItemInfo _info)
	{
		base.SetData(_info);
		this.Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		// Once a multiple above 1 is running, the row shows fixed texts and the plain clock icon
		// instead of the attribute-based ones.
		if (TopPanelModel.Instance.multiple > 1)
		{
			this.txtTitle.text = "默认加速恢复";
			this.txtDesc.text = "·倍速:无加速";
			this.imgIcon.sprite = CommonTools.LoadSprite("ShopIcon/clock", false);
		}
		else
		{
			int sixSpeed = (int)RoleModel.Instance.GetAttribute(AttributeType.SixSpeed);
			int mulTime = (int)RoleModel.Instance.GetAttribute(AttributeType.CarSpeedMulTime);
			this.imgIcon.sprite = CommonTools.LoadSprite("ShopIcon/clock" + sixSpeed, false);
			float mulAttri = RoleModel.Instance.GetAttribute(Language.GetContent("MulAttri", new object[]
			{
				0
			}));
			// A SixSpeed of 3 or more picks the online label, and the shown rate adds the two
			// attributes: CarSpeedMulTime 2 and MulAttri 0.5 give ×2.5.
			string speedType = (sixSpeed >= 3) ? "在线倍速" : "离线倍速";
			this.txtDesc.text = string.Format("·倍速:{0}×{1}", speedType, mulTime + mulAttri);
			if (TopPanelModel.Instance.isHaveBuy)
			{
				this.txtTitle.text = ((sixSpeed >= 3) ? "在线加速恢复 x3" : "离线加速恢复 x3");
			}
			else
			{
				this.txtTitle.text = Language.GetContent(this.info.TextName, new object[0]);
			}
		}
		this.SetPropertyText();
		// The click lambdas below capture this clone rather than the info field.
		ShopItemInfo info = this.info.Clone();
		// Clearing first keeps repeated Refresh calls from stacking listeners; the level listener
		// is added before the freeType one, so it runs first on a click.
		this.btnFree.onClick.RemoveAllListeners();
		// 用过时间加速条目后, 时间加速就有了等级, BtnMultiple才能打开TimeWarp
		this.btnFree.onClick.AddListener(() => TopPanelModel.Instance.timeSpeedInfo = new TimeSpeedInfo { currLevel = info.curUpgradeInfo.level });
		if (info.freeType.Equals("daily"))
		{
			// Hidden only when isHaveBuyOwn is set and this row's GameObject is named
			// Item_manualMove.
			this.btnFree.gameObject.SetActive(!TopPanelModel.Instance.isHaveBuyOwn || !base.ItemGO.name.Equals("Item_manualMove"));
			this.txtFreeCount.text = string.Format("{0}/{1}", info.remainFreeCount, info.curUpgradeInfo.freeAttribute[1]);
			this.btnFree.onClick.AddListener(delegate()
			{
				SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
				base.CloseUI(null);
				AdManager.Instance.ShowRewardAD(info.id, new Action(() =>
				{
					// The critical value 500 and ad time 30 go to TopPanelProxy, which sets
					// CashMul to 500 and resets it to 1 after 30 seconds.
					if ("item_crittotal" == info.id)
					{
						Msg_ChangeCritical msg = new Msg_ChangeCritical(500f, CriticalType.OTHER);
						Msg_ADTime time = new Msg_ADTime(30f);
						base.SendMessage<Msg_ChangeCritical>(msg);
						base.SendMessage<Msg_ADTime>(time);
					}
				}));
			});
		}
		else if (info.freeType.Equals("slow"))
		{
			this.btnFree.gameObject.SetActive(true);
			this.txtFreeCount.text = info.remainFreeCount.ToString();
			this.btnFree.onClick.AddListener(delegate()
			{
				SoundManager.PlayEffect(MUSIC.Effect_Jump, false, false);
				base.CloseUI(null);
				AdManager.Instance.ShowRewardAD(info.id, null);
				// The delayed step is scheduled right after the ad call, not from an ad callback.
				// A multiple of 1 jumps to the price count, and any other value goes up by one:
				// with a count of 2, clicks give 1 to 2, then 3.
				Timer.DelayInvoke(delegate()
				{
					if (TopPanelModel.Instance.multiple == 1)
					{
						TopPanelModel.Instance.multiple = (int)info.curUpgradeInfo.price.count;
					}
					else
					{
						TopPanelModel.Instance.multiple++;
					}
					BalanceSpawnMana.Instance.SpawnRank(List_ManaFloorInfo.GetInfoByID("pet", RoleModel.Instance.GetAttribute(AttributeType.SixSpeed)), SpawnType.Unlock, true);
				}, 2.5f);
			});
		}
	}

	//显示当前倍速
	private void SetPropertyText()
	{
		this.txtMul.text = "x" + TopPanelModel.Instance.multiple;
	}

	public override void OnClick()
	{
		new SoundTask(SoundName.Btn_Main, false);
		// Closes the UI only while nothing is bought and the item can still upgrade; otherwise
		// only the sound plays.
		if (!TopPanelModel.Instance.isHaveBuy && this.info.CanUpgrade())
		{
			base.CloseUI(null);
		}
	}
}
