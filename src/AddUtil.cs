using System.Linq;

public static class AddUtil
{
	public enum BigNum
	{
		AddedNumBigNum
	}

	/// <summary>
	/// The first value with the values between added, each times the last one: a last value of -1
	/// takes them away, so Multi(coin, cost, 0.0, -1.0) is coin - cost.
	/// </summary>
	public static double Multi(params double[] values)
	{
		double sign = values[values.Length - 1];
		return values[0] + sign * values.Skip(1).Take(values.Length - 2).Sum();
	}

	public static bool Ge(double a, double b)
	{
		return a >= b;
	}
}
