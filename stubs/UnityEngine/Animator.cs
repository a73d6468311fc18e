// Stand-in for the Unity engine (UnityEngine): Animator, which keeps the parameters it is given (nothing is animated).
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

        public void SetBool(string name, bool value) => m_Parameters[name] = value;
        public bool GetBool(string name) => m_Parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetFloat(string name, float value) => m_Parameters[name] = value;
    }
}
