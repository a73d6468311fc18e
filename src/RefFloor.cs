using System.Collections.Generic;

public class RefFloor : RefBase
{
    /// <summary>
    /// Keyed by int, though nothing in this class ties the key to FloorID.
    /// </summary>
    public static Dictionary<int, RefFloor> cacheMap;
    public int FloorID;
    public string FloorName;
    public int Factory;
    public int GrindRate;
    public float UnlockTime;
    public FactoryType FactoryType;
    public int ProductID;
    public ProductType ProductType;
    public int TipModel;

    /// 获取第一列Key名称
    public override string GetFirstKeyName() { return "FloorID"; }

    /// 加载每一行
    public override void LoadByLine(Dictionary<string, string> _value, int _line)
    {
        FloorID = int.Parse(_value["FloorID"]);
        Factory = int.Parse(_value["Factory"]);
        AddCache(_line, this);
    }

    public static RefFloor GetRef(int floorID)
    {
        return GetRef<RefFloor, int>(ref cacheMap, floorID);
    }
}
