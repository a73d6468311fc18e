/// <summary>
/// A shop item: its id and name key, how it is free (daily or slow) with the uses left, and its
/// current level.
/// </summary>
public class ShopItemInfo
{
    public string id;
    public string TextName;
    public string freeType;
    public int remainFreeCount;
    public UpgradeItemInfo curUpgradeInfo;

    public ShopItemInfo Clone()
    {
        return (ShopItemInfo)MemberwiseClone();
    }

    //还有可升级的等级
    public bool CanUpgrade()
    {
        return curUpgradeInfo != null;
    }
}
