/// <summary>
/// Ways to pay in the shop: purchase, diamonds or ads.
/// </summary>
public enum ShopBuyType
{
    Purchase,
    Diamond,
    Ads
}
