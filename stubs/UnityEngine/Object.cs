// Stand-in for the Unity engine (UnityEngine): Object, the base of every engine object (null-equal once destroyed, Instantiate, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceID;

        internal int m_InstanceID;
        internal bool m_Destroyed;
        private string m_Name = "";

        public Object()
        {
            m_InstanceID = NewInstanceID();
        }

        internal static int NewInstanceID() => ++s_NextInstanceID;

        public string name
        {
            get => GetObjectName();
            set => SetObjectName(value);
        }

        internal virtual string GetObjectName() => m_Name;
        internal virtual void SetObjectName(string value) => m_Name = value ?? "";

        public int GetInstanceID() => m_InstanceID;

        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override int GetHashCode() => m_InstanceID;

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object)) return false;
            return CompareObjects(this, o);
        }

        // A destroyed object compares equal to null, as in Unity.
        private static bool CompareObjects(Object lhs, Object rhs)
        {
            bool lhsNull = (object)lhs == null || lhs.m_Destroyed;
            bool rhsNull = (object)rhs == null || rhs.m_Destroyed;
            if (lhsNull && rhsNull) return true;
            if (lhsNull || rhsNull) return false;
            return ReferenceEquals(lhs, rhs);
        }

        public static bool operator ==(Object x, Object y) => CompareObjects(x, y);
        public static bool operator !=(Object x, Object y) => !CompareObjects(x, y);
        public static implicit operator bool(Object exists) => !CompareObjects(exists, null);

        internal Object MemberwiseCopy() => (Object)MemberwiseClone();

        // ---------------------------------------------------------------- Instantiate

        public static Object Instantiate(Object original) => InstantiateCore(original, null, false, default, default);
        public static Object Instantiate(Object original, Transform parent) => InstantiateCore(original, parent, true, default, default);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) =>
            InstantiateCore(original, parent, true, default, default, keepWorld: instantiateInWorldSpace);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            InstantiateCore(original, null, false, position, rotation, placeAt: true);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) =>
            InstantiateCore(original, parent, true, position, rotation, placeAt: true);

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            (T)Instantiate((Object)original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            (T)Instantiate((Object)original, position, rotation, parent);

        private static Object InstantiateCore(Object original, Transform parent, bool hasParent, Vector3 position,
            Quaternion rotation, bool placeAt = false, bool keepWorld = false)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceGO = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGO == null)
            {
                // A plain asset (Sprite, TextAsset, ...): a shallow copy.
                Object copy = original.MemberwiseCopy();
                copy.m_InstanceID = NewInstanceID();
                copy.m_Destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Transform src = sourceGO.transform;
            bool inScene = !hasParent || parent == null || parent.gameObject.m_InScene;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneHierarchy(sourceGO, map, inScene);
            clone.name = sourceGO.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component c && !(c is Transform)) RemapFields(c, map);

            Transform t = clone.transform;
            if (hasParent && parent != null)
            {
                t.AttachRaw(parent);
                if (placeAt) { t.position = position; t.rotation = rotation; }
                else if (keepWorld) { t.position = src.position; t.rotation = src.rotation; t.localScale = Transform.SafeDivide(src.lossyScale, parent.lossyScale); }
            }
            else if (placeAt) { t.localPosition = position; t.localRotation = rotation; }
            else { t.localPosition = src.position; t.localRotation = src.rotation; }

            if (inScene)
            {
                EngineLoop.RegisterHierarchy(clone);
                EngineLoop.RefreshHierarchy(clone);
            }
            if (original is Component oc) return (Object)map[oc];
            return clone;
        }

        private static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map, bool inScene)
        {
            var go = new GameObject(src.name, inScene, createTransform: false);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_Tag = src.m_Tag;
            go.m_Layer = src.m_Layer;
            map[src] = go;
            foreach (Component c in src.m_Components)
            {
                if (c.m_Destroyed) continue;
                var copy = (Component)c.MemberwiseCopy();
                copy.m_InstanceID = NewInstanceID();
                copy.m_Destroyed = false;
                copy.ResetForClone(go);
                go.m_Components.Add(copy);
                if (copy is Transform ct) go.m_Transform = ct;
                map[c] = copy;
            }
            foreach (Transform child in src.transform.m_Children)
            {
                if (child.gameObject.m_Destroyed) continue;
                GameObject childClone = CloneHierarchy(child.gameObject, map, inScene);
                childClone.transform.AttachRaw(go.transform);
            }
            return go;
        }

        // Fields that point into the copied hierarchy are pointed at the copies; lists and arrays get their own copy;
        // events start without the runtime listeners of the original, as in Unity.
        private static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type type = c.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value == null) continue;
                    object mapped = RemapValue(value, map);
                    if (!ReferenceEquals(mapped, value)) f.SetValue(c, mapped);
                }
            }
        }

        private static object RemapValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object m) ? m : value;
            if (value is Events.UnityEventBase ev) return ev.CopyForClone();
            if (value is Array array && array.Rank == 1)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) copy.SetValue(me, i);
                return copy;
            }
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(vt, value);
                for (int i = 0; i < list.Count; i++)
                    if (list[i] is Object e && map.TryGetValue(e, out Object me)) list[i] = me;
                return list;
            }
            return value;
        }

        // ---------------------------------------------------------------- Destroy and find

        // The object goes at the end of the frame (of the next EngineLoop.Step when called between frames), as in Unity.
        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            EngineLoop.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) => EngineLoop.DestroyNow(obj);
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => EngineLoop.DestroyNow(obj);

        // There is only one scene and it is never unloaded, so everything already survives.
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in EngineLoop.FindObjects(type)) return o;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var result = new List<T>();
            foreach (Object o in EngineLoop.FindObjects(typeof(T))) result.Add((T)o);
            return result.ToArray();
        }

        public static Object[] FindObjectsOfType(Type type) => new List<Object>(EngineLoop.FindObjects(type)).ToArray();
    }
}
