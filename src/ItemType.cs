/// <summary>
/// Enum with one item kind, Modifier, value 0.
/// </summary>
public enum ItemType
{
    Modifier
}
