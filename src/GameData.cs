/// <summary>
/// The player's money and floor levels as the factory views read them.
/// </summary>
public static class GameData
{
    // 最近一次加金币的楼层和工厂
    public static int CoinAdd_FloorID;
    public static int CoinAdd_FactoryID;

    public static void AddMoney(double money)
    {
        CurrencyMgr.Instance.AddCoin(money);
    }

    public static int GetFloorLevel(int factoryID, int floorIndex)
    {
        return FactoryMgr.Instance.GetFacotryInfoFromID(factoryID).FloorInfoList[floorIndex].Level;
    }
}
