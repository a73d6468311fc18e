/// <summary>
/// The current level of a shop or upgrade item: the kind of item it belongs to, its free-use
/// attribute (index 1 the daily free count) and its price.
/// </summary>
public class UpgradeItemInfo
{
    public string ParentItemType;
    public int[] freeAttribute;
    public PriceInfo price = new PriceInfo();
}
