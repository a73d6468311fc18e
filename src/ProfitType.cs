/// <summary>
/// Profit categories new, gift and total; NewProfit is 0.
/// </summary>
public enum ProfitType
{
	NewProfit,
	GiftProfit,
	TotalProfit
}
