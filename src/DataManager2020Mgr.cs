/// <summary>
/// Holds the data managers of the 2020 worlds.
/// </summary>
public class DataManager2020Mgr : Singleton<DataManager2020Mgr>
{
    public WorldMoneyMgr WorldMoneyMgr = new WorldMoneyMgr();
}
