using System.Linq;

/// <summary>
/// 扩展方法
/// </summary>
public static class ExtendMethods
{
    private static readonly string[] CoinUnits = { "", "K", "M", "B", "T" };

    // 金币显示: 1500 gives "1.5K"
    public static string ToCoin(this double coin)
    {
        var unit = 0;
        while (coin >= 1000 && unit < CoinUnits.Length - 1)
        {
            coin /= 1000;
            unit++;
        }

        return unit == 0 ? System.Math.Floor(coin).ToString() : coin.ToString("0.##") + CoinUnits[unit];
    }

    // 是否包含全部的值
    public static bool ContainsArray(this int[] array, params int[] values)
    {
        return values.All(array.Contains);
    }
}
