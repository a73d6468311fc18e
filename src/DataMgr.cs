/// <summary>
/// The game's data.
/// </summary>
public class DataMgr : Singleton<DataMgr> {
    // 当前选中的工厂
    public int CurrentSelectedSID => Singleton<FactoryMgr>.Instance.CurFactoryID;

    // 一次最多获得的金币
    public double MaxAddCoin = 1000000;
}
