/// <summary>
/// Nests InventoryConfigID; InventoryMgr would read config ID 1 from the text asset
/// Data/InventoryConfig1.
/// </summary>
public static class DataMapConfigManage
{
    public static class InventoryConfigID
    {
        public const int PortalUIInfoConfig = 1;
    }
}
