/// <summary>
/// The game's data: the global settings, the local profit factors, the learning steps and the
/// selection.
/// </summary>
public class DataMgr : Singleton<DataMgr> {
    public static GlobalData globalData = new GlobalData();

    public static LocalData localData = new LocalData();

    public static LearnData learnData = new LearnData();

    // 当前选中的工厂
    public int CurrentSelectedSID => Singleton<FactoryMgr>.Instance.CurFactoryID;

    // 一次最多获得的金币
    public double MaxAddCoin = 1000000;
}
