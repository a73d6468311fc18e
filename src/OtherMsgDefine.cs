/// <summary>
/// Message key enum holding only LanguageChange.
/// </summary>
public enum OtherMsgDefine
{
    LanguageChange
}
