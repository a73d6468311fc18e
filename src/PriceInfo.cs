/// <summary>
/// Holds a single float count, zero until set.
/// </summary>
public class PriceInfo
{
    public float count;
}
