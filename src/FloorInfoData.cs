/// <summary>
/// A floor's state as FactoryMgr reads it: whether it is complete (built) and its profit multiplier.
/// </summary>
public class FloorInfoData
{
	public bool isComplete;

	public double profitMul;
}
