using System.Linq;

/// <summary>
/// 扩展方法
/// </summary>
public static class ExtendMethods
{
    // 金币显示: 1500 gives "1.5K"
    public static string ToCoin(this double coin)
    {
        return coin.ToCoinsFormat(1);
    }

    // 是否包含全部的值
    public static bool ContainsArray(this int[] array, params int[] values)
    {
        return values.All(array.Contains);
    }
}
