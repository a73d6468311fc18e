namespace LorraVia.Bundles.Internal
{
    /// <summary>
    /// Derived types pass themselves as T, as CoDelegator does.
    /// </summary>
    public class SingletonMonoBehavior<T> : UnityEngine.MonoBehaviour where T : UnityEngine.MonoBehaviour
    {
        private static T _Instance;

        public static T Instance => default(T);
        
        protected virtual void Awake()
        {
        }
    }
}
