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
}
