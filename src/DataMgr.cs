/// <summary>
/// The game's data: the global settings and the local profit factors.
/// </summary>
public class DataMgr : Singleton<DataMgr> {
    public static GlobalData globalData = new GlobalData();

    public static LocalData localData = new LocalData();
}
