// Stand-in for the Unity player loop: the scene's objects, Awake of all before any Start, OnEnable and
// OnDisable, Start before the first Update, Update of active components, Invoke timers, coroutines and
// Destroy at the end of the frame or after its delay. An exception in a script is logged and the frame
// goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static bool loading = true;

        public static IEnumerable<GameObject> Objects { get { return scene.Where(go => !go.destroyed); } }

        /// <summary>Ends the scene that is there and starts loading a new one: objects made now wait for Load.</summary>
        public static void NewScene()
        {
            foreach (GameObject go in scene.ToArray()) DestroyNow(go);
            scene.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear(); keysDown.Clear();
            loading = true;
        }

        /// <summary>Awakes every active scene object in the order made, then lets the frames start them.</summary>
        public static void Load()
        {
            loading = false;
            foreach (GameObject go in scene.ToArray()) if (go.transform.parent == null) Awaken(go);
        }

        /// <summary>Runs one frame: Start of the new, Update of the active, then timers and delayed work.</summary>
        public static void Frame()
        {
            float dt = Time.deltaTime;
            foreach (MonoBehaviour mb in Behaviours()) if (!mb.started && mb.awoken && Live(mb)) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Live(mb)) Call(mb, "Update");
            for (int i = 0; i < invokes.Count; i++)
            {
                var inv = invokes[i];
                if ((inv.time -= dt) > 0f) { invokes[i] = inv; continue; }
                invokes.RemoveAt(i--);
                if (inv.owner != null) Call(inv.owner, inv.method);
            }
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner != null && co.owner.gameObject.activeInHierarchy) Step(co);
            for (int i = 0; i < destroys.Count; i++)
            {
                var d = destroys[i];
                if ((d.time -= dt) > 0f) { destroys[i] = d; continue; }
                destroys.RemoveAt(i--);
                DestroyNow(d.obj);
            }
            keysDown.Clear();
            Time.time += dt;
        }

        /// <summary>An object outside the scene, as a prefab is: only its clones take part.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return scene.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray());
        }

        static bool Live(MonoBehaviour mb) { return mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy; }

        internal static void Register(GameObject go) { scene.Add(go); }

        internal static Object Find(Type type)
        {
            foreach (GameObject go in scene)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        // Awake and OnEnable of the active components of a new object and its children.
        internal static void Awaken(GameObject go)
        {
            if (go.transform.parent == null && !scene.Contains(go)) RegisterTree(go);
            ActiveChanged(go, true);
        }

        static void RegisterTree(GameObject go)
        {
            scene.Add(go);
            foreach (Transform child in go.transform.children) RegisterTree(child.gameObject);
        }

        internal static void Awaken(Component c)
        {
            if (loading || !(c is MonoBehaviour mb) || !c.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (loading || go.destroyed || go.activeInHierarchy != nowActive) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (!nowActive) { if (mb.awoken) Call(mb, "OnDisable"); continue; }
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (mb.enabled && go.activeInHierarchy) Call(mb, "OnEnable");
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) ActiveChanged(child.gameObject, nowActive);
        }

        internal static void Destroy(Object obj, float time)
        {
            destroys.Add((obj, time));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.transform.SetParentQuiet(null);
                go.destroyed = true;
                scene.Remove(go);
                return;
            }
            var comp = (Component)obj;
            if (comp is MonoBehaviour mb && mb.awoken)
            {
                if (mb.gameObject.activeInHierarchy && mb.enabled) Call(mb, "OnDisable");
                Call(mb, "OnDestroy");
            }
            comp.destroyed = true;
            comp.gameObject.components.Remove(comp);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) { invokes.Add((owner, method, time)); }

        /// <summary>A cancelled timer keeps its place with no owner, so a timer loop that is running goes on.</summary>
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            for (int i = 0; i < invokes.Count; i++)
                if (invokes[i].owner == owner && invokes[i].method == method) invokes[i] = (null, method, invokes[i].time);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) coroutines.Remove(co);
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a script's method by name, as Unity's messages do; an exception is logged.</summary>
        static void Call(Component c, string name)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m != null) Call(c, m, m.GetParameters().Length == 0 ? null : new object[1]);
        }

        /// <summary>Calls a script's method as an event of the frame does: an exception is logged.</summary>
        public static void Call(Component c, MethodInfo m, object[] args)
        {
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }
}
