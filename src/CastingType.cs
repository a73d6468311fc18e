/// <summary>
/// Two casting kinds; Common is first and so the default value 0.
/// </summary>
public enum CastingType
{
    Common,
    Epic
}
