/// <summary>
/// Enum with a single member, OTHER, which is also its default.
/// </summary>
public enum CriticalType
{
    OTHER
}
