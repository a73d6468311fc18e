/// <summary>
/// Product kinds, None being the default, and Dog.
/// </summary>
public enum ProductType
{
	None,
	Dog
}
