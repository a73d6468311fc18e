/// <summary>
/// Keys of the floor texts in Language.txt.
/// </summary>
public static class FloorText
{
    public const string FLOOR_LEVEL = "FLOOR_LEVEL";
}
