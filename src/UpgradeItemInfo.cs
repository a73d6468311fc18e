/// <summary>
/// The current level of a shop or upgrade item: the kind of item it belongs to, its free-use
/// attribute (index 1 the daily free count), its price and its level number.
/// </summary>
public class UpgradeItemInfo
{
    public string ParentItemType;
    public int[] freeAttribute;
    public PriceInfo price = new PriceInfo();
    public int level;
}
