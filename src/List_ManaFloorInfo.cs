/// <summary>
/// Builds a ManaFloorInfo from a type and ID, truncating the float ID: 2.9 gives 2.
/// </summary>
public static class List_ManaFloorInfo
{
    public static ManaFloorInfo GetInfoByID(string _type, float _id)
    {
        return new ManaFloorInfo { type = _type, id = (int)_id };
    }
}
