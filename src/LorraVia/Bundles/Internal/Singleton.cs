/*
 * On the first Instance read, creates one T per closed generic type through the new() constraint,
 * then returns that same object.
 */
namespace LorraVia.Bundles.Internal
{
    public class Singleton<T> : ISingleton where T : ISingleton, new()
    {
        private static T _instance;

        public static T Instance => _instance ??= new T();
    }
}
