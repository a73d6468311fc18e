/*
 * Boost entries in the shop. BoostGroup refreshes each item's tip state before running the base
 * list refresh. BoostView fills one shop row from a BoostInfo and writes its price label according
 * to how the boost is bought.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BoostGroup : ShopGroupView
{
    public BoostGroup(GameObject _itemGO) : base(_itemGO)
    {
    }

    public override void RefreshList()
    {
        // Every item in the list must be a BoostInfo, because the cast is used without a check and
        // a null result would throw on the call.
        foreach (var info in items)
        {
            (info as BoostInfo).RefreshTipState();
        }
        
        base.RefreshList();
    }
}

public class BoostView : GroupItemView
{
    public BoostInfo boostInfo;

    public BoostView(GameObject _itemGO) : base(_itemGO)
    {
    }

    public override void SetData(ShopItemInfo _info)
    {
        boostInfo = (_info as BoostInfo);
        imgIcon.enabled = false;
        imgIcon.sprite = boostInfo.boost.boostImg;
        txtTime.gameObject.SetActive(false);
        txtDesc.gameObject.SetActive(true);
        txtDesc.text = boostInfo.boost.lang;
        Refresh();
    }

    public override void Refresh()
    {
        // Purchase puts a dollar sign before the price, so 0.99 becomes "$0.99". Diamond shows the
        // bare number and Ads shows FREE. Any other buy type leaves the previous text in place.
        switch (boostInfo.buyType)
        {
            case ShopBuyType.Purchase:
                txtPrice.text = $"${boostInfo.boost.price}";
                break;
            case ShopBuyType.Diamond:
                txtPrice.text = boostInfo.boost.price.ToString();
                break;
            case ShopBuyType.Ads:
                txtPrice.text = "FREE";
                break;
        }
    }
}
