public static class Extensions
{
    /// <summary>
    /// The product of a factory: 1001 makes product 1.
    /// </summary>
    public static int ProductID(this int _factoryID)
    {
        return _factoryID - 1000;
    }
}
