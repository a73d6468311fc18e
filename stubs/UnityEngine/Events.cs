// Stand-in for the Unity engine (UnityEngine.Events): UnityAction and UnityEvent with runtime listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { if (call != null) m_Listeners.Add(call); }
        public void RemoveListener(UnityAction call) => m_Listeners.RemoveAll(x => x.Equals(call));
        public void RemoveAllListeners() => m_Listeners.Clear();

        // Listeners added or removed while the event runs take effect from the next Invoke.
        public void Invoke()
        {
            foreach (UnityAction call in m_Listeners.ToArray()) call();
        }
    }
}
