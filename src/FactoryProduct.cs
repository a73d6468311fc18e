/// <summary>
/// A product made on a floor by copying another.
/// </summary>
public class FactoryProduct : ProductInfo
{
    /// <summary>
    /// A copy of the product [2] of a product-move message.
    /// </summary>
    public static FactoryProduct CloneProduct(object[] _objs)
    {
        ProductInfo product = (ProductInfo)_objs[2];
        return new FactoryProduct { ProductID = product.ProductID, Gain = product.Gain };
    }
}
