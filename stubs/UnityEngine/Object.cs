// Stand-in for UnityEngine.Object: names, Instantiate (a clone of the whole object with its components'
// serialized fields, references into the original pointed at the clone's own parts), Destroy (at the
// end of the frame or after its delay), FindObjectOfType (active objects only), DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject ?? ((Component)original).gameObject;
            GameObject clone = Clone(go);
            Engine.Awaken(clone);
            if (original is GameObject) return clone;
            return clone.GetComponent(original.GetType());
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        // Copies the tree, then its serialized fields, mapping every reference into the original tree.
        static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>();
            GameObject root = CloneTree(original, map);
            root.name = original.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
            return root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, false);
            go.active = src.active;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
                if (!(c is Transform)) map[c] = go.AddComponentQuiet(c.GetType());
            foreach (Transform child in src.transform.children)
                CloneTree(child.gameObject, map).transform.SetParentQuiet(go.transform);
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    // Lists and nested serializable class objects are assigned as the same
                    // instance, so the clone shares them and their references are not remapped;
                    // Unity serializes them into separate copies for the clone.
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v is Array arr)
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return v != null && map.TryGetValue(v, out object to) ? to : v;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if ((object)obj != null) Engine.Destroy(obj, t);
        }

        public static Object FindObjectOfType(Type type) { return Engine.Find(type); }

        public static T FindObjectOfType<T>() where T : Object { return (T)Engine.Find(typeof(T)); }

        /// <summary>
        /// Empty body: Unity keeps the target through scene loads, while this stub does nothing
        /// with it.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
    }
}
