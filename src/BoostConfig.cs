/// <summary>
/// Boost settings.
/// </summary>
public static class BoostConfig
{
	public const float BoostMul = 2f;
}
