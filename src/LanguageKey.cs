/// <summary>
/// Keys of the strings file; a key reads as its name.
/// </summary>
public enum LanguageKey
{
    LK_02 = 2,
    LK_04 = 4,
    LK_11 = 11
}
