// Stand-in for the Unity player loop: the scene registry, the frame (Start, Update, FixedUpdate,
// physics and trigger messages, OnGUI, Invoke, the destroy queue, the pending scene load), messages
// sent by name, and the small surface that player/ uses to register scenes and assets, step frames
// and inject input.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(float time, Component target, string method)> invokes = new List<(float, Component, string)>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly string[] phaseNames = { "Start", "Update", "FixedUpdate", "OnGUI" };
        internal static string activeScene, pendingScene;
        static bool building;

        /// <summary>Exceptions thrown by scripts, caught and logged as Unity does.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<string> Gui = new List<string>();

        /// <summary>Live scene objects, kept ones included, in creation order.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        public static void AddAsset(string path, Object asset) { assets[path] = asset; }

        /// <summary>Takes a built tree out of the scene: a template that is never updated or found.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject g in Tree(go)) { g.template = true; objects.Remove(g); }
            return go;
        }

        public static void Pointer(Vector3 screenPosition) { Input.mousePosition = screenPosition; }

        public static void Touches(params Touch[] touches) { Input.touches = touches; }

        /// <summary>Sends a message to every active behaviour, as Unity does for application events.</summary>
        public static void Broadcast(string message, object value = null)
        {
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is Behaviour && c.Alive) Send(c, message, value);
        }

        /// <summary>Forgets every scene object, asset, saved-preference cache and service record.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Kill(go);
            kept.Clear(); destroyQueue.Clear(); invokes.Clear(); assets.Clear(); scenes.Clear();
            touching.Clear(); Exceptions.Clear(); Gui.Clear();
            activeScene = pendingScene = null;
            Time.time = 0;
            Input.mousePosition = Vector3.zero; Input.touches = new Touch[0];
            PlayerPrefs.Forget(); Debug.messages.Clear();
            Facebook.Unity.FB.Forget(); Analytics.Analytics.Events.Clear(); LocalNotification.Scheduled.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = Mathf.RoundToInt(seconds / Time.deltaTime); i > 0; i--) Step();
        }

        /// <summary>
        /// Unlike Unity, FixedUpdate here runs exactly once per Step, after Update and with the
        /// frame's deltaTime. Unity runs it on its own fixed timestep, before Update, zero or more
        /// times per frame.
        /// </summary>
        public static void Step()
        {
            Time.time += Time.deltaTime;
            var all = new List<Component>();
            foreach (GameObject go in objects) all.AddRange(go.components);
            foreach (Component c in all)
                if (c.Alive && !c.started) { c.started = true; Phase(c, 0); }
            foreach (Component c in all) if (c.Alive) Phase(c, 1);
            foreach (Component c in all) if (c.Alive) Phase(c, 2);
            Physics();
            Gui.Clear();
            foreach (Component c in all) if (c.Alive) Phase(c, 3);
            foreach (var call in invokes.FindAll(i => i.time <= Time.time))
            {
                invokes.Remove(call);
                Send(call.target, call.method);
            }
            foreach (Object o in destroyQueue.ToArray()) Kill(o);
            destroyQueue.Clear();
            if (pendingScene != null) LoadPending();
        }

        static void Phase(Component c, int phase)
        {
            if (c.phases == null)
            {
                c.phases = new Action[phaseNames.Length];
                for (int i = 0; i < phaseNames.Length; i++)
                {
                    MethodInfo m = Array.Find(Methods(c.GetType(), phaseNames[i]), x => x.GetParameters().Length == 0);
                    if (m != null) c.phases[i] = (Action)m.CreateDelegate(typeof(Action), c);
                }
            }
            if (c.phases[phase] == null) return;
            try { c.phases[phase](); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo[] found;
            if (!methods.TryGetValue(key, out found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name) list.Add(m);
                methods[key] = found = list.ToArray();
            }
            return found;
        }

        /// <summary>Calls the named method on one component, private ones included, with the value if
        /// it takes one; a script's exception is logged and swallowed.</summary>
        public static void Send(Component target, string method, object value = null)
        {
            if (target.destroyed) return;
            MethodInfo[] found = Methods(target.GetType(), method);
            MethodInfo m = Array.Find(found, x => x.GetParameters().Length == (value == null ? 0 : 1))
                ?? Array.Find(found, x => x.GetParameters().Length <= 1);
            if (m == null) return;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null
                : new[] { value == null ? (ps[0].HasDefaultValue ? ps[0].DefaultValue : null)
                    : ps[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, ps[0].ParameterType) };
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        /// <summary>Awake, then OnEnable, for components coming alive in an active object.</summary>
        internal static void Wake(GameObject root)
        {
            if (root.template || building) return;
            foreach (GameObject go in Tree(root))
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                    {
                        if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
                        if (c is Behaviour b && b.enabled) Send(c, "OnEnable");
                    }
        }

        internal static void Kill(Object o)
        {
            var go = o as GameObject;
            if (go == null) { o.destroyed = true; if (o is Component c) c.gameObject.components.Remove(c); return; }
            if (go.destroyed) return;
            foreach (GameObject g in Tree(go))
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            go.transform.SetParent(null, false);
            kept.Remove(go);
        }

        internal static void Load(string name) { pendingScene = name; }

        static void LoadPending()
        {
            string name = pendingScene;
            pendingScene = null;
            int index = scenes.FindIndex(s => s.Key == name);
            // Unity only logs an error for a scene it cannot load. Here the exception is thrown
            // out of Step, at the end of the frame after the load was asked for.
            if (index < 0) throw new ArgumentException("Scene '" + name + "' is not registered");
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !kept.Contains(go)) Kill(go);
            bool first = activeScene == null;
            var before = new HashSet<GameObject>(objects);
            building = true;
            try { scenes[index].Value(); }
            finally { building = false; }
            activeScene = name;
            foreach (GameObject go in objects.ToArray())
                if (!before.Contains(go) && go.transform.parent == null) Wake(go);
            if (!first) Broadcast("OnLevelWasLoaded", index);
        }

        internal static GameObject Clone(GameObject source, Vector3 position, Vector3 eulerAngles)
        {
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.eulerAngles = eulerAngles;
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
            Wake(clone);
            return clone;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            go.tag = source.tag;
            go.SetActive(source.activeSelf);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.eulerAngles = source.transform.eulerAngles;
            go.transform.SetParent(parent, false);
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)c.Copy();
                copy.gameObject = go;
                copy.awoken = copy.started = false;
                copy.phases = null;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    Object mapped;
                    if (v is Object o && map.TryGetValue(o, out mapped)) f.SetValue(c, mapped);
                    else if (v is Array a)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; a.Rank == 1 && i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out mapped)) copy.SetValue(mapped, i);
                        f.SetValue(c, copy);
                    }
                }
            c.Cloned(map);
        }

        /// <summary>
        /// Any two overlapping live colliders exchange trigger messages, with no isTrigger flag or
        /// Rigidbody2D required, and collision messages are never sent. Unity sends trigger
        /// messages only when one collider is a trigger and a Rigidbody2D is involved.
        /// </summary>
        static void Physics()
        {
            var boxes = new List<Collider2D>();
            foreach (GameObject go in objects)
                foreach (Component c in go.components)
                {
                    // Bodies move only by the velocity that AddForce gave them, with no gravity,
                    // mass or drag. A default dynamic Rigidbody2D in Unity falls under gravity.
                    if (c is Rigidbody2D body && c.Alive) body.Move();
                    if (c is Collider2D box && c.Alive) boxes.Add(box);
                }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var pair in now) Trigger(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var pair in touching) if (!now.Contains(pair)) Trigger(pair, "OnTriggerExit2D");
            touching = now;
        }

        static void Trigger((Collider2D a, Collider2D b) pair, string message)
        {
            pair.a.gameObject.SendMessage(message, pair.b);
            pair.b.gameObject.SendMessage(message, pair.a);
        }
    }
}
