/// <summary>
/// The player's money as the factory views read it.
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
}
