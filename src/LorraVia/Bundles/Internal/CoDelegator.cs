/*
 * A singleton component that inherits the lazily found or created scene instance from
 * SingletonMonoBehavior and offers static coroutine calls keyed by an enumerator, a Coroutine
 * handle or a string.
 */
namespace LorraVia.Bundles.Internal
{
    public class CoDelegator : SingletonMonoBehavior<CoDelegator>
    {
        public static UnityEngine.Coroutine Coroutine(System.Collections.IEnumerator routine)
        {
            return default(UnityEngine.Coroutine);
        }
        public static void StopCoroutineEx(System.Collections.IEnumerator routine)
        {
        }
        public static void StopCoroutineEx(UnityEngine.Coroutine routine)
        {
        }

        public static void StopCoroutineEx(string _routine)
        {
        }
    }
}
