/// <summary>
/// Factory kinds Ground and Pool, with None as the default value 0.
/// </summary>
public enum FactoryType
{
	None,
	Ground,
	Pool
}
