/// <summary>
/// The buffs the player holds.
/// </summary>
public class BuffManager
{
	/// <summary>
	/// Starts at 1, the neutral multiplier; the other buffs start at 0 or false, and each getter
	/// below returns its field unchanged with no clamping.
	/// </summary>
	public float CashMul = 1f;

	public float UnlockTimeReduceRatio;

	public bool SkipUnlockTime;

	public bool FreeCost;

	public float GetCashMul()
	{
		return CashMul;
	}

	public float GetUnlockTimeReduceRatio()
	{
		return UnlockTimeReduceRatio;
	}

	public bool CanSkipUnlockTime()
	{
		return SkipUnlockTime;
	}

	public bool IsFreeCost()
	{
		return FreeCost;
	}
}
