/*
 * Constants and lookup tables for factory economics; both cost dictionaries know only factory IDs
 * 1001, 1002 and 1201, so any other ID throws when read with the indexer.
 */
using System.Collections.Generic;

/// <summary>
/// Factory settings: floor cost coefficients per factory, income and profit coefficients.
/// </summary>
public static class FactoryConfig
{
	public const float CoinIncomeMul = 1f;

	public const float CoinPowCoef = 0.1f;

	public const int WorldOpenRefreshMin = 1;

	public const int WorldOpenRefreshMax = 3;

	public static readonly Dictionary<int, double> BaseCostCoefDic = new Dictionary<int, double>
	{
		{ 1001, 10.0 },
		{ 1002, 100.0 },
		{ 1201, 1000.0 }
	};

	public static readonly Dictionary<int, double> BaseCostMulCoefDic = new Dictionary<int, double>
	{
		{ 1001, 1.0 },
		{ 1002, 2.0 },
		{ 1201, 3.0 }
	};

	// 世界i的刷新等级
	public static int GetCEORefreshGrade(int world)
	{
		// World 3 gives refresh grade 30.
		return world * 10;
	}

	// 刷新等级的收益倍数
	public static double GetGrade(int grade)
	{
		// Divides by 100.0 so the int grade is not truncated: grade 30 gives 1.3.
		return 1.0 + grade / 100.0;
	}
}
