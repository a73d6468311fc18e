/// <summary>
/// The reset-floor item of the map.
/// </summary>
public class ResetFloorData
{
    public int MapID;
    public int ID;

    public static readonly ResetFloorData DicRow = new ResetFloorData { MapID = 1, ID = 1 };
}
