/// <summary>
/// Enum with the single member Default.
/// </summary>
public enum Resource_DestroyState
{
    Default
}
