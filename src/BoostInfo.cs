/// <summary>
/// A boost item of the shop and how it is bought; its tip shows while it can be had free.
/// </summary>
public class BoostInfo : ShopItemInfo
{
    public BoostData boost;
    public ShopBuyType buyType;
    public bool isShowTip;

    public void RefreshTipState()
    {
        isShowTip = buyType == ShopBuyType.Ads && remainFreeCount > 0;
    }
}
