/// <summary>
/// Product states, Normal by default, and Invalid.
/// </summary>
public enum ProductState
{
	Normal,
	Invalid
}
