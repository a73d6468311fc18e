/// <summary>
/// Writes a large number short: 1500 as "1.5K", 2000000 as "2M".
/// </summary>
public static class ProfitExchangeStr
{
    private static readonly string[] units = { "", "K", "M", "B", "T" };

    public static string ExchangeStr(double _value)
    {
        int unit = 0;
        while (_value >= 1000 && unit < units.Length - 1)
        {
            _value /= 1000;
            unit++;
        }
        return _value.ToString("0.##") + units[unit];
    }
}
