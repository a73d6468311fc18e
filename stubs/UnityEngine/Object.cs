// Stand-in for the Unity engine (UnityEngine): Object, the base of every engine object (null-equal once destroyed, Instantiate, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        private string m_Name = "";

        public string name
        {
            get => GetObjectName();
            set => SetObjectName(value);
        }

        internal virtual string GetObjectName() => m_Name;
        internal virtual void SetObjectName(string value) => m_Name = value ?? "";

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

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

        // ---------------------------------------------------------------- Instantiate

        // Without a parent the copy is a root at the original's world position; under a parent it keeps the
        // original's local position, or its world position when worldPositionStays.
        public static T Instantiate<T>(T original) where T : Object => (T)InstantiateCore(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)InstantiateCore(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            (T)InstantiateCore(original, parent, worldPositionStays);

        private static Object InstantiateCore(Object original, Transform parent, bool keepWorld)
        {
            if (!original) throw new ArgumentException("Instantiate: the original is null or destroyed.");
            // A Component passed as the original throws here, whereas Unity copies that
            // component's whole GameObject and returns the matching component of the copy.
            GameObject sourceGO = original as GameObject ?? throw new ArgumentException("Instantiate: only a GameObject is copied here.");

            Transform src = sourceGO.transform;
            bool inScene = parent == null || parent.gameObject.m_InScene;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneHierarchy(sourceGO, map, inScene);
            clone.name = sourceGO.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component c && !(c is Transform)) RemapFields(c, map);

            Transform t = clone.transform;
            if (parent != null)
            {
                t.AttachRaw(parent);
                if (keepWorld) { t.position = src.position; t.rotation = src.rotation; t.localScale = Transform.SafeDivide(src.lossyScale, parent.lossyScale); }
            }
            else { t.localPosition = src.position; t.m_LocalRotation = src.rotation; }

            if (inScene)
            {
                EngineLoop.RegisterHierarchy(clone);
                EngineLoop.RefreshHierarchy(clone);
            }
            return clone;
        }

        private static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map, bool inScene)
        {
            var go = new GameObject(src.name, inScene, createTransform: false);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_Tag = src.m_Tag;
            map[src] = go;
            foreach (Component c in src.m_Components)
            {
                if (c.m_Destroyed) continue;
                // Here every field is copied, private and non-serialized ones included, whereas
                // Unity's copy carries only serialized fields and leaves the others at their
                // initial values.
                var copy = (Component)c.MemberwiseClone();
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
            if (value is Events.UnityEvent) return Activator.CreateInstance(value.GetType());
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
            // Any other reference, such as an instance of a plain class, stays shared between the
            // original and the copy here, whereas Unity's copy gives the clone its own instance of
            // a serializable class.
            return value;
        }

        // ---------------------------------------------------------------- Destroy and find

        // The object goes at the end of the frame (of the next EngineLoop.Step when called between frames), as in Unity.
        public static void Destroy(Object obj)
        {
            if (obj) EngineLoop.QueueDestroy(obj);
        }

        public static T FindObjectOfType<T>() where T : Object => EngineLoop.FindObject(typeof(T)) as T;
    }
}
