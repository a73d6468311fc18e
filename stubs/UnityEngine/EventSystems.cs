// Stand-in for the Unity engine (UnityEngine.EventSystems): UIBehaviour, EventSystem (no pointer input).
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }

        public virtual bool IsActive() => isActiveAndEnabled;
    }

    // EventSystem.current is the last EventSystem that awoke or was enabled.
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        protected override void Awake() => current = this;
        protected override void OnEnable() => current = this;

        protected override void OnDisable()
        {
            if (current == this) current = null;
        }

        // There is no pointer, so it is never over anything.
        public bool IsPointerOverGameObject() => false;
        public bool IsPointerOverGameObject(int pointerId) => false;
    }
}
