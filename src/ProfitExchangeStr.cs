/// <summary>
/// Writes a large number short: 1500 as "1.5K", 2000000 as "2M".
/// Below 1000 it keeps up to two decimals, cut: 1.9965 as "1.99".
/// </summary>
public static class ProfitExchangeStr
{
    public static string ExchangeStr(double _value)
    {
        return System.Math.Abs(_value) < 1000 ? _value.ToTwoDecimals() : _value.ToCoinsFormat(1);
    }
}
