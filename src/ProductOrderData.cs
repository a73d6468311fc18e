namespace L
{
    /// <summary>
    /// A change of the wallet: the new gold or diamonds.
    /// </summary>
    public class ProductOrderData
    {
        public double Gold;

        public double Diamond;

        public static ProductOrderData GetOrderData(double gold, double diamond)
        {
            return new ProductOrderData { Gold = gold, Diamond = diamond };
        }
    }
}
