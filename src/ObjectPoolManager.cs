using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class ObjectPoolManager : Singleton<ObjectPoolManager>
    {
        private readonly Dictionary<int, List<GameObject>> m_Pools = new Dictionary<int, List<GameObject>>();

        /// <summary>
        /// An inactive object of the type from its pool, else a new copy of its prefab; a released
        /// object is one set inactive.
        /// </summary>
        public GameObject PopPooledObject(int type)
        {
            if (!m_Pools.TryGetValue(type, out List<GameObject> pool))
            {
                pool = new List<GameObject>();
                m_Pools.Add(type, pool);
            }
            GameObject go = pool.Find(x => x != null && !x.activeSelf);
            if (go == null)
            {
                go = Object.Instantiate(Resources.Load<GameObject>("Prefabs/" + (PrefabType)type));
                pool.Add(go);
            }
            return go;
        }
    }
}
