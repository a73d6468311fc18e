/// <summary>
/// Multiplies money by mul: money 200 with mul 1.5 gives 300.
/// </summary>
public static class UBNUtils
{
	/// 跳过解锁等待的价格
	public static double GetClearMoney(double money, float mul)
	{
		return money * mul;
	}
}
