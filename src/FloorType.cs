/// <summary>
/// Two floor kinds, Bottom and Bottom2; Bottom is the default.
/// </summary>
public enum FloorType
{
    Bottom,
    Bottom2
}
