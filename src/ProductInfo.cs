/// <summary>
/// A product that a floor makes, worth Gain coins.
/// </summary>
public class ProductInfo
{
    public int ProductID;

    public double Gain;

    public ProductInfo CopyProduct()
    {
        return (ProductInfo)MemberwiseClone();
    }

    /// <summary>
    /// The coins it pays: Gain times the multiple, times each extra multiplier given.
    /// </summary>
    public double Compute(double[] _extraMuls, int _multiple)
    {
        double coin = Gain * _multiple;
        if (_extraMuls != null)
        {
            foreach (double mul in _extraMuls)
                coin *= mul;
        }
        return coin;
    }
}
