/*
 * Gives each component type T one shared instance: Instance returns the cached one, otherwise
 * finds one in the loaded scenes, otherwise creates a GameObject named after T and adds T to it.
 */
namespace LorraVia.Bundles.Internal
{
    public class SingletonMonoBehavior<T> : UnityEngine.MonoBehaviour where T : UnityEngine.MonoBehaviour
    {
        private static T _Instance;

        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = FindObjectOfType<T>() ?? new UnityEngine.GameObject(typeof(T).Name).AddComponent<T>();
                }
                return _Instance;
            }
        }
        
        /// <summary>
        /// Subclasses that override Awake must call base.Awake; otherwise their instance is stored
        /// only through an Instance lookup.
        /// </summary>
        protected virtual void Awake()
        {
            // Only the first instance to reach this point, or the first one found by Instance, is
            // stored; later duplicates are not destroyed here, but Instance never returns them.
            if (_Instance == null)
            {
                _Instance = this as T;
            }
        }
    }
}
