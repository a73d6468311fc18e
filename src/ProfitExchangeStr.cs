/// <summary>
/// Writes a large number short: 1500 as "1.5K", 2000000 as "2M".
/// </summary>
public static class ProfitExchangeStr
{
    public static string ExchangeStr(double _value)
    {
        return _value.ToCoinsFormat(1);
    }
}
