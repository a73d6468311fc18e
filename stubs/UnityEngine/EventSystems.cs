// Stand-in for the Unity engine (UnityEngine.EventSystems): EventSystem (no pointer input).
namespace UnityEngine.EventSystems
{
    // EventSystem.current is the last EventSystem that awoke or was enabled.
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }

        private void Awake() => current = this;
        private void OnEnable() => current = this;

        private void OnDisable()
        {
            if (current == this) current = null;
        }

        // There is no pointer, so it is never over anything.
        public bool IsPointerOverGameObject() => false;
    }
}
