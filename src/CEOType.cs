/// <summary>
/// The CEOs by their index in the CEO table.
/// </summary>
public enum CEOType
{
    TopSale
}
