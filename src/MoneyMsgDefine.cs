/// <summary>
/// Currency change message keys, GoldChange and DiamondChange.
/// </summary>
public enum MoneyMsgDefine
{
    GoldChange,
    DiamondChange
}
