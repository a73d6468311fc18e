/// <summary>
/// The price multipliers of a floor's products.
/// </summary>
public class ProductPriceManager : Singleton<ProductPriceManager>
{
	public float GetFloorMul(FloorInfo floorInfo)
	{
		// The floor ID itself is the multiplier: floor 3 gives 3.
		return floorInfo.GetFloorID();
	}

	public double GetFloorMulByMountainLandLog(float floorMul)
	{
		// Returns its input, widened to double.
		return floorMul;
	}

	public float GetProductPriceMul(FloorInfo floorInfo, DataTime dataTime)
	{
		// The floor level is the multiplier; dataTime is not read here or in GetEfficiencyMul,
		// which always gives 1.
		return floorInfo.Level;
	}

	public float GetEfficiencyMul(FloorInfo floorInfo, DataTime dataTime)
	{
		return 1f;
	}
}
