// Stand-in for the Unity engine (UnityEngine): Animator, which keeps the parameters it is given while its object is active (nothing is animated).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        private Dictionary<string, object> m_Parameters = new Dictionary<string, object>();

        internal override void ResetForClone(GameObject owner)
        {
            base.ResetForClone(owner);
            m_Parameters = new Dictionary<string, object>(m_Parameters);
        }

        // The engine drops the parameters when the object goes inactive.
        internal void ResetParameters() => m_Parameters.Clear();

        public void SetBool(string name, bool value) => m_Parameters[name] = value;
        public bool GetBool(string name) => m_Parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetFloat(string name, float value) => m_Parameters[name] = value;
    }
}
