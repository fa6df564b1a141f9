// Stand-in for the Unity engine (not Unity's code): the frame loop, prefabs and scenes.
// Host is the only part that is not Unity's: the program that plays the engine's part steps frames,
// makes prefabs and registers the scenes that SceneManager builds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Not Unity's: the host's side of the engine stand-in.</summary>
    public static class Host
    {
        /// <summary>What OnGUI drew in the last frame: each label's place and text.</summary>
        public static readonly List<(Rect place, string text)> labels = new List<(Rect, string)>();

        /// <summary>Runs one frame of dt seconds: Awake/Start, Update, coroutines, OnGUI, then destroys.</summary>
        public static void Step(float dt) => Engine.Step(dt);
        /// <summary>An object outside the scene whose scripts do not run; Instantiate copies it in.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);
        /// <summary>What SceneManager.LoadSceneAsync(name) builds; Awake runs once build returns.</summary>
        public static void RegisterScene(string name, Action build) => Engine.scenes[name] = build;
        /// <summary>A new run of the player: no objects, time 0, no saved prefs.</summary>
        public static void Reset() => Engine.Reset();
    }

    static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static double time, realtime;
        internal static int frame;
        static bool inFrame;
        static List<MonoBehaviour> loadAwake;
        static string pendingScene;

        internal static void Reset()
        {
            foreach (GameObject g in scene.ToList()) Kill(g);
            routines.Clear(); doomed.Clear(); scenes.Clear(); Host.labels.Clear(); PlayerPrefs.prefs.Clear();
            time = realtime = 0; frame = 0; Time.timeScale = 1; Time.deltaTime = 0;
            pendingScene = null; loadAwake = null;
            Input.held = false; Input.downFrame = Input.upFrame = -1;
        }

        internal static void Step(float dt)
        {
            inFrame = true;
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            realtime += dt;
            List<MonoBehaviour> live = scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in live)
            {
                if (!Runs(b)) continue;
                if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
                if (!b.started) { b.started = true; Call(b, "Start"); }
            }
            // Only Awake, Start, Update and OnGUI are ever called here; unlike Unity, OnEnable,
            // OnDisable, FixedUpdate, LateUpdate and OnDestroy never run.
            foreach (MonoBehaviour b in live)
                if (b.started && Runs(b)) Call(b, "Update");
            foreach (Coroutine c in routines.ToList())
            {
                if (c.done || !Runs(c.owner)) { c.done = true; continue; }
                if (c.lastFrame != frame && time >= c.resumeAt) Advance(c);
            }
            routines.RemoveAll(c => c.done);
            Host.labels.Clear();
            foreach (MonoBehaviour b in live)
                if (b.started && Runs(b)) Call(b, "OnGUI");
            foreach (var d in doomed.ToList())
                if (d.at <= time) { doomed.Remove(d); Kill(d.obj); }
            inFrame = false;
            if (pendingScene != null) { string n = pendingScene; pendingScene = null; Load(n); }
        }

        static bool Runs(MonoBehaviour b) => b && b.gameObject.activeInHierarchy && b.gameObject.inScene;

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static void Call(MonoBehaviour b, string name)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = m;
            }
            if (m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator e) StartCoroutine(b, e);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            Advance(c);
            if (!c.done) routines.Add(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            c.lastFrame = frame;
            if (!c.routine.MoveNext()) { c.done = true; return; }
            // Any yield other than WaitForSeconds, a yielded Coroutine included, resumes on the
            // next frame, whereas Unity waits until a yielded coroutine has finished.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
        }

        /// <summary>A behaviour added to a scene object wakes now, or when the scene being built is done.</summary>
        internal static void Added(MonoBehaviour b)
        {
            if (loadAwake != null) loadAwake.Add(b);
            else if (b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
        }

        internal static void Enter(GameObject g, bool wake)
        {
            g.inScene = true;
            scene.Add(g);
            foreach (Transform ch in g.transform.children) Enter(ch.gameObject, false);
            if (wake)
                foreach (MonoBehaviour b in Tree(g).SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList()) Added(b);
        }

        internal static void Leave(GameObject g)
        {
            foreach (GameObject x in Tree(g)) { x.inScene = false; scene.Remove(x); }
        }

        static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.SelectMany(ch => Tree(ch.gameObject)));

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is Component comp) { comp.gameObject.components.Remove(comp); return; }
            var g = (GameObject)obj;
            foreach (Transform ch in g.transform.children.ToList()) Kill(ch.gameObject);
            foreach (Component c in g.components) c.destroyed = true;
            g.transform.parentT?.children.Remove(g.transform);
            scene.Remove(g);
        }

        static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build)) throw new InvalidOperationException("Scene '" + name + "' is not registered");
            foreach (GameObject g in scene.ToList()) Kill(g);
            routines.Clear();
            doomed.Clear();
            loadAwake = new List<MonoBehaviour>();
            build();
            List<MonoBehaviour> wake = loadAwake;
            loadAwake = null;
            foreach (MonoBehaviour b in wake) Added(b);
        }

        internal static void LoadScene(string name)
        {
            // A load asked for during a frame runs once that frame ends and builds the whole scene
            // at once, while Unity's LoadSceneAsync finishes on a later frame.
            if (inFrame) pendingScene = name;
            else Load(name);
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject clone = Copy(original, null, map);
            clone.name = original.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Enter(clone, true);
            return clone;
        }

        static GameObject Copy(GameObject g, GameObject parent, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name, false) { tag = g.tag, active = g.active };
            map[g] = n;
            foreach (Component c in g.components)
            {
                var copy = c is Transform && !(c is RectTransform) ? n.transform : (Component)Activator.CreateInstance(c.GetType());
                if (copy != n.transform) n.Attach(copy);
                map[c] = copy;
            }
            if (parent != null)
            {
                n.transform.parentT = parent.transform;
                parent.transform.children.Add(n.transform);
            }
            foreach (Transform ch in g.transform.children) Copy(ch.gameObject, n, map);
            return n;
        }

        /// <summary>Copies what the inspector holds: a script's public fields, all of an engine component's state.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Private fields marked SerializeField are not copied into a clone here, unlike Unity.
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && (f.IsPublic || t.Assembly == typeof(Engine).Assembly))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            // Values other than arrays and engine objects are passed on as they are, so a List
            // field is shared by the original and its clone, while Unity gives the clone its own
            // copy of a serialized list.
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (v is Array a)
            {
                var b = (Array)a.Clone();
                for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
                return b;
            }
            return v;
        }
    }
}
