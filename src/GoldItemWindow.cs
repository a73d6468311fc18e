/*
 * Shows a tip gift's title, description, reward amount and icon, and the sell button pays the
 * reward into gold. OpenWindow stores the TipGiftInfo and factory ID and then calls Open, and
 * OnOpen's Refresh reads both of them. Refresh caches the reward amount that OnSellClick later
 * adds to the coins, before the tip is recycled and the window closes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GoldItemWindow : BaseWindowWrapper<GoldItemWindow>
{
    private Button btnSell;
    private Text txtTitle;
    private Text txtDesc;
    private Text txtCount;
    private Image imgIcon;

    private TipGiftInfo tipGiftInfo;

    private int factoryID;
    private double reward;

    protected override void InitCtrl()
    {
        btnSell = GetTransform<Button>("btnSell");
        btnSell.onClick.AddListener(OnSellClick);
        txtTitle = GetTransform<Text>("txtTitle");
        txtDesc = GetTransform<Text>("txtDesc");
        txtCount = GetTransform<Text>("txtCount");
        imgIcon = GetTransform<Image>("imgIcon");
    }

    protected override void OnPreOpen()
    {
        
    }

    protected override void OnOpen()
    {
        Refresh();
    }

    protected override void OnPreClose()
    {
        
    }

    protected override void InitMsg()
    {
        
    }

    protected override void ClearMsg()
    {
        
    }

    /// 领取: the reward goes into the wallet's gold and the tip frees its slot.
    private void OnSellClick()
    {
        CurrencyMgr.Instance.AddCoin(reward);
        tipGiftInfo.Recycle();
        Close();
    }

    private void Refresh()
    {
        // The reward is read once per open. OnSellClick pays this cached amount even if
        // GetRewardCount would give a different value by the time of the click.
        reward = tipGiftInfo.GetRewardCount();
        txtTitle.text = tipGiftInfo.refTipGift.TipGiftType.ToString();
        txtDesc.text = tipGiftInfo.refTipGift.Desc;
        // ExchangeStr formats the same value that will be paid, so the label matches the payout.
        txtCount.text = ProfitExchangeStr.ExchangeStr(reward);
        // factoryID is 0 unless it was given to OpenWindow, and it is passed with false to
        // GetIconStr to pick the icon path.
        imgIcon.sprite = CommonTools.LoadSprite(tipGiftInfo.GetIconStr(false, factoryID), false);
    }

    public void OpenWindow(TipGiftInfo _info, int _factoryID = 0)
    {
        // Both fields are set before Open, so the Refresh in OnOpen sees this gift and factory
        // instead of values left over from an earlier opening.
        tipGiftInfo = _info;
        factoryID = _factoryID;
        Open();
    }
}
