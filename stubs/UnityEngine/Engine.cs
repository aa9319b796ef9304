// Stand-in for the Unity engine (not Unity's code): the player loop. It keeps the scene's objects,
// runs Awake/Start/Update/OnGUI, coroutines, timed calls, trigger overlaps, Destroy at the end of the
// frame and scene loading. The start (Play) registers the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal MonoBehaviour m_Owner;
        internal float m_WaitUntil;
        internal object m_WaitFor;
        internal bool m_Done;
    }

    /// <summary>One thing OnGUI drew in the last repaint: a button, label, texture or slider.</summary>
    public sealed class Drawing
    {
        public string Kind, Text, Texture;
        public Rect Rect;
        public override string ToString()
        {
            string what = Text != null && Texture != null ? Texture + " \"" + Text + "\"" : Text != null ? "\"" + Text + "\"" : Texture;
            return string.Format("{0,-8} {1,-40} at {2:0},{3:0} {4:0}x{5:0}", Kind, what, Rect.x, Rect.y, Rect.width, Rect.height);
        }
    }

    public static class Engine
    {
        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        private static readonly HashSet<GameObject> s_Kept = new HashSet<GameObject>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<float, Action>> s_Timed = new List<KeyValuePair<float, Action>>();
        private static readonly List<Object> s_ToDestroy = new List<Object>();
        private static readonly HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        private static readonly List<string> s_BuildOrder = new List<string>();
        private static readonly Queue<Event> s_Events = new Queue<Event>();
        private static readonly HashSet<string> s_Errors = new HashSet<string>();
        private static string s_PendingLevel;
        private static AsyncOperation s_PendingOperation;
        private static bool s_Building;

        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<Drawing> Drawn = new List<Drawing>();
        internal static readonly List<Drawing> Drawing = new List<Drawing>();
        public static string LoadedLevelName = "";
        public static bool QuitRequested;

        /// <summary>Clears everything: a fresh engine, as at program start.</summary>
        public static void Reset()
        {
            foreach (var go in s_Objects) MarkDestroyed(go);
            s_Objects.Clear(); s_Kept.Clear(); s_Coroutines.Clear(); s_Timed.Clear(); s_ToDestroy.Clear();
            s_Touching.Clear(); s_Scenes.Clear(); s_BuildOrder.Clear(); s_Events.Clear(); Drawn.Clear(); Drawing.Clear();
            s_PendingLevel = null; s_PendingOperation = null; LoadedLevelName = ""; QuitRequested = false;
            Time.Reset(); Input.Reset(); Screen.width = 480; Screen.height = 320;
        }

        /// <summary>Registers a scene's builder at the next build index.</summary>
        public static void Scene(string name, Action build) { s_Scenes[name] = build; s_BuildOrder.Add(name); }
        public static string SceneName(int index) { return s_BuildOrder[index]; }

        public static IEnumerable<GameObject> Live() { return s_Objects.Where(g => g && g.activeInHierarchy).ToList(); }

        internal static void Add(GameObject go) { s_Objects.Add(go); }

        /// <summary>Takes an object out of the scene: it stays a prefab for Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            s_Objects.Remove(go);
            foreach (var child in go.transform.m_Children) Prefab(child.gameObject);
            return go;
        }

        internal static void Keep(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) s_Kept.Add(go);
        }

        // ---- calls by name ----
        private static MethodInfo Method(Type type, string name)
        {
            if (s_Methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return s_Methods[(type, name)] = found;
        }

        /// <summary>Calls a script's method by name, as the engine does; returns what it returned.</summary>
        internal static object Call(MonoBehaviour target, string name, object arg)
        {
            var m = Method(target.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                // Like the editor's collapsed console: each distinct error is logged once.
                string error = target.GetType().Name + "." + name + ": " + e.InnerException;
                if (s_Errors.Add(error)) Debug.LogError(error);
                return null;
            }
        }

        private static bool Has(MonoBehaviour target, string name) { return Method(target.GetType(), name) != null; }

        /// <summary>Calls a method that may be a coroutine: an IEnumerator result runs as one.</summary>
        private static void Run(MonoBehaviour target, string name, object arg)
        {
            if (Call(target, name, arg) is IEnumerator routine) StartCoroutine(target, routine);
        }

        internal static void Send(GameObject go, string name, object arg, bool toChildren)
        {
            // A message with no receiver is only logged as a plain line here, where Unity's
            // SendMessage reports it as an error.
            if (!Deliver(go, name, arg, toChildren)) Debug.Log("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Calls the method on the object's scripts (and its active children's); false when none has it.</summary>
        private static bool Deliver(GameObject go, string name, object arg, bool toChildren)
        {
            bool received = false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (Has(mb, name)) { received = true; Run(mb, name, arg); }
            if (toChildren)
                foreach (var child in go.transform.m_Children.ToList())
                    if (child.gameObject.activeInHierarchy) received |= Deliver(child.gameObject, name, arg, true);
            return received;
        }

        // ---- creation, activation, destruction ----
        /// <summary>Calls Awake on the components of an active object (and its children) not yet awake.</summary>
        internal static void Wake(GameObject go)
        {
            if (s_Building || !go.activeInHierarchy || !s_Objects.Contains(go)) return;
            foreach (var c in go.m_Components.ToList())
            {
                if (c is Animation anim && !anim.m_Awoken) { anim.m_Awoken = true; if (anim.playAutomatically && anim.clip != null) anim.Play(); }
                // Awake goes through Run, so an Awake that returns an IEnumerator runs as a
                // coroutine here, where Unity does not run Awake as one.
                if (c is MonoBehaviour mb && !mb.m_Awoken) { mb.m_Awoken = true; Run(mb, "Awake", null); }
            }
            foreach (var child in go.transform.m_Children.ToList()) Wake(child.gameObject);
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            bool building = s_Building;
            s_Building = true;
            var copy = CloneTree(source, map, source.name + "(Clone)");
            foreach (var pair in map) if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
            s_Building = building;
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            Wake(copy);
            return original is GameObject ? (Object)copy : (Object)map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<object, object> map, string name)
        {
            var copy = new GameObject(name) { tag = source.tag, m_Active = source.m_Active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.m_Components)
                if (!(c is Transform) && c) { var nc = (Component)Activator.CreateInstance(c.GetType()); copy.Attach(nc); map[c] = nc; }
            foreach (var child in source.transform.m_Children)
                CloneTree(child.gameObject, map, child.gameObject.name).transform.parent = copy.transform;
            return copy;
        }

        /// <summary>
        /// Copies the serialized (public, not NonSerialized) fields, pointing references into the copy;
        /// arrays and materials are copied, so each clone colours and animates on its own.
        /// </summary>
        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            // Only public instance fields are copied, so private serialized fields keep their
            // defaults in the clone, where Unity's Instantiate copies them too.
            for (var t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    object v = f.GetValue(from);
                    if (v != null && map.TryGetValue(v, out var mapped)) v = mapped;
                    else if (v is Array a) v = a.Clone();
                    else if (v is Material m) v = m.Copy();
                    f.SetValue(to, v);
                }
        }

        internal static void Destroy(Object obj)
        {
            if (obj) s_ToDestroy.Add(obj);
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (var c in go.m_Components) c.m_Destroyed = true;
            foreach (var child in go.transform.m_Children) MarkDestroyed(child.gameObject);
        }

        private static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                if (go.transform.parent) go.transform.parent.m_Children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (obj is Component c) { c.m_Destroyed = true; c.gameObject.m_Components.Remove(c); }
            else obj.m_Destroyed = true;
        }

        // ---- coroutines and timed calls ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { m_Owner = owner };
            if (routine == null) { co.m_Done = true; return co; }
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        private static void Step(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0) { co.m_Done = true; return; }
                var top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(co.m_Owner.GetType().Name + " coroutine: " + e); co.m_Done = true; return; }
                if (!moved) { co.m_Stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds w) co.m_WaitUntil = Time.time + w.m_Seconds;
                else if (y is Coroutine || y is AsyncOperation) co.m_WaitFor = y;
                else if (y is IEnumerator nested) { co.m_Stack.Push(nested); continue; }
                return;
            }
        }

        private static bool Waiting(Coroutine co)
        {
            if (co.m_WaitFor is Coroutine other && !other.m_Done) return true;
            if (co.m_WaitFor is AsyncOperation op && !op.isDone) return true;
            return Time.time < co.m_WaitUntil;
        }

        internal static void Later(MonoBehaviour target, string name, float time)
        {
            s_Timed.Add(new KeyValuePair<float, Action>(Time.time + time, () => { if (target) Run(target, name, null); }));
        }

        /// <summary>Sends a message to an object after some scaled seconds (an animation event).</summary>
        internal static void AnimationEvent(GameObject go, string name, float time)
        {
            s_Timed.Add(new KeyValuePair<float, Action>(Time.time + time, () => { if (go && go.activeInHierarchy) Send(go, name, null, false); }));
        }

        // ---- the frame ----
        /// <summary>Queues a GUI event (MouseDown/MouseUp) for the next frame's OnGUI.</summary>
        public static void Queue(Event e) { s_Events.Enqueue(e); }

        private static IEnumerable<MonoBehaviour> Scripts()
        {
            return Live().SelectMany(g => g.m_Components.OfType<MonoBehaviour>().Where(m => m && m.enabled)).ToList();
        }

        /// <summary>Runs one frame of 1/60 s scaled by Time.timeScale.</summary>
        public static void Frame()
        {
            Time.Advance();
            foreach (var mb in Scripts())
                if (!mb.m_Started && mb) { mb.m_Started = true; Run(mb, "Start", null); }
            foreach (var due in s_Timed.Where(t => t.Key <= Time.time).ToList()) { s_Timed.Remove(due); due.Value(); }
            foreach (var mb in Scripts()) if (mb && mb.m_Started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "Update", null);
            foreach (var co in s_Coroutines.ToList())
            {
                if (!co.m_Owner || !co.m_Owner.gameObject.activeInHierarchy) co.m_Done = true;
                if (!co.m_Done && !Waiting(co)) { co.m_WaitFor = null; Step(co); }
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
            Triggers();
            // OnGUI gets only the queued mouse events and one Repaint per frame, with no Layout
            // event, where Unity also sends Layout passes.
            OnGUI();
            foreach (var obj in s_ToDestroy.ToList()) DestroyNow(obj);
            s_ToDestroy.Clear();
            s_Objects.RemoveAll(g => !g);
            PlayerPrefs.Flush();
            Input.EndFrame();
            if (s_PendingLevel != null) SwapScene();
        }

        private static void OnGUI()
        {
            var passes = s_Events.ToList();
            s_Events.Clear();
            passes.Add(new Event { type = EventType.Repaint, mousePosition = Input.GuiMouse() });
            Drawing.Clear();
            var scripts = Scripts().Where(mb => mb.m_Started && Has(mb, "OnGUI")).ToList();
            foreach (var e in passes)
            {
                UnityEngine.Event.current = e;
                foreach (var mb in scripts) if (mb && mb.enabled) { GUI.BeginPass(); Call(mb, "OnGUI", null); }
                if (e.type == EventType.MouseUp) GUI.s_PressPoint = null;
            }
            Drawn.Clear();
            Drawn.AddRange(Drawing);
        }

        private static void Triggers()
        {
            // Any two enabled colliders whose boxes overlap make a contact, whatever their trigger
            // flag and without any Rigidbody, where Unity needs a trigger and a Rigidbody in the
            // pair.
            var cols = Live().Select(g => g.collider).Where(c => c && c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                    if (cols[i].Overlaps(cols[j])) now.Add((cols[i], cols[j]));
            foreach (var pair in now.Where(p => !s_Touching.Contains(p)).ToList()) Contact(pair, "OnTriggerEnter");
            foreach (var pair in s_Touching.Where(p => !now.Contains(p)).ToList())
                if (pair.Item1 && pair.Item2) Contact(pair, "OnTriggerExit");
            s_Touching.Clear();
            s_Touching.UnionWith(now);
        }

        private static void Contact((Collider, Collider) pair, string message)
        {
            foreach (var mb in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList()) if (pair.Item2) Run(mb, message, pair.Item2);
            foreach (var mb in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList()) if (pair.Item1) Run(mb, message, pair.Item1);
        }

        // ---- scenes ----
        internal static AsyncOperation Load(string name)
        {
            s_PendingLevel = name;
            return s_PendingOperation = new AsyncOperation();
        }

        private static void SwapScene()
        {
            string name = s_PendingLevel;
            s_PendingLevel = null;
            foreach (var go in s_Objects.Where(g => !s_Kept.Contains(g) && !s_Kept.Contains(Root(g)))) MarkDestroyed(go);
            s_Objects.RemoveAll(g => !g);
            s_Timed.Clear();
            s_Touching.Clear();
            s_Coroutines.RemoveAll(c => !c.m_Owner);
            LoadedLevelName = name;
            Drawn.Clear();
            s_Building = true;
            int before = s_Objects.Count;
            try { if (s_Scenes.TryGetValue(name, out var build)) build(); }
            finally { s_Building = false; }
            foreach (var go in s_Objects.Skip(before).ToList()) Wake(go);
            if (s_PendingOperation != null) s_PendingOperation.isDone = true;
        }

        private static GameObject Root(GameObject go)
        {
            while (go.transform.parent) go = go.transform.parent.gameObject;
            return go;
        }

        /// <summary>Loads a scene at once (the start's first load).</summary>
        public static void LoadNow(string name) { s_PendingLevel = name; SwapScene(); }
    }
}
