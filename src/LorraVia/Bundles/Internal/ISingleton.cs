namespace LorraVia.Bundles.Internal
{
    /// <summary>
    /// Marks a class that Singleton&lt;T&gt; may hold.
    /// </summary>
    public interface ISingleton
    {
    }
}
