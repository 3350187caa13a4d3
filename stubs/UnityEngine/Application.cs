// Stand-in for the Unity engine: levels, prefabs and the player loop that runs the frames (not Unity's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        // The host's part: scene name -> the builder that makes the scene's objects.
        public static Dictionary<string, Action> levels = new Dictionary<string, Action>();

        public static string loadedLevelName { get; internal set; }

        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // Loads at the end of the frame.
        public static void LoadLevel(string name)
        {
            if (levels.ContainsKey(name)) PlayerLoop.level = name;
            else Debug.Log("Level '" + name + "' couldn't be loaded");
        }
    }

    public static class Resources
    {
        // The host's part: path -> the builder that makes the prefab.
        public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        static Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        // Built once and kept out of the scene: no messages, not found; Instantiate makes live copies.
        public static Object Load(string path)
        {
            GameObject prefab;
            Func<GameObject> build;
            if (!loaded.TryGetValue(path, out prefab) && prefabs.TryGetValue(path, out build))
            {
                foreach (GameObject g in PlayerLoop.Build(() => prefab = build())) PlayerLoop.all.Remove(g);
                loaded[path] = prefab;
            }
            return prefab;
        }

        public static void UnloadUnusedAssets() { }
    }

    // The host's part: runs frames. Each one: due invokes and coroutines, pending Starts, FixedUpdate, Update,
    // due destroys, then a pending level load. A script's exception is logged and the frame goes on.
    public static class PlayerLoop
    {
        internal class Job
        {
            internal MonoBehaviour owner;
            internal string name;
            internal double due;
            internal float repeat;
            internal IEnumerator co;

            // Runs a coroutine to its next yield; false once it has ended.
            internal bool Step()
            {
                try
                {
                    if (!co.MoveNext()) return false;
                }
                catch (Exception e) when (catching > 0)
                {
                    Log(e);
                    return false;
                }
                var wait = co.Current as WaitForSeconds;
                due = Time.now + (wait == null ? 0f : wait.seconds);
                return true;
            }
        }

        internal static List<GameObject> all = new List<GameObject>(), built;
        internal static List<Job> jobs = new List<Job>();
        internal static List<KeyValuePair<Object, double>> kills = new List<KeyValuePair<Object, double>>();
        internal static string level;
        internal static int catching;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        const double Soon = 1e-4;

        public static void Run(float seconds)
        {
            for (int i = Math.Max(1, (int)Math.Round(seconds / Time.fixedDeltaTime)); i > 0; i--)
            {
                catching++;
                try
                {
                    Frame();
                }
                finally
                {
                    catching--;
                }
            }
        }

        static void Frame()
        {
            Time.now = Math.Round(Time.now + Time.fixedDeltaTime, 4);
            foreach (Job j in jobs.ToArray())
                if (jobs.Contains(j) && j.due <= Time.now + Soon)
                {
                    if (j.owner == null) jobs.Remove(j);
                    else if (j.co != null)
                    {
                        if (!j.Step()) jobs.Remove(j);
                    }
                    else
                    {
                        if (j.repeat < 0f) jobs.Remove(j);
                        else j.due += j.repeat;
                        Call(j.owner, j.name);
                    }
                }
            Pass(null);
            Pass("FixedUpdate");
            Pass("Update");
            foreach (KeyValuePair<Object, double> k in kills.ToArray())
                if (k.Value <= Time.now + Soon)
                {
                    kills.Remove(k);
                    Kill(k.Key);
                }
            if (level != null) Load();
        }

        // Start first, once, then the message, to every active and enabled script.
        static void Pass(string message)
        {
            foreach (GameObject g in all.ToArray())
                foreach (Component c in g.comps.ToArray())
                {
                    var b = c as MonoBehaviour;
                    if (b == null || !b.on) continue;
                    if (!b.started)
                    {
                        b.started = true;
                        Call(b, "Start");
                    }
                    if (message != null && b.on) Call(b, message);
                }
        }

        // Destroys every root object but those kept across loads, then builds the scene; Awake and OnEnable once it all exists.
        static void Load()
        {
            string name = level;
            level = null;
            foreach (GameObject g in all.ToArray()) if (g.transform.p == null && !g.keep) Kill(g);
            List<GameObject> made = Build(Application.levels[name]);
            Application.loadedLevelName = name;
            foreach (GameObject g in made) g.held = false;
            foreach (GameObject g in made) Sync(g, false);
        }

        // Runs a scene or prefab builder; the objects it makes get no messages meanwhile.
        internal static List<GameObject> Build(Action builder)
        {
            List<GameObject> outer = built, made = built = new List<GameObject>();
            try
            {
                builder();
            }
            finally
            {
                built = outer;
            }
            return made;
        }

        internal static void Sync(GameObject g, bool children)
        {
            foreach (Component c in g.comps.ToArray()) (c as Behaviour)?.Sync();
            if (children) foreach (Transform t in g.transform.kids.ToArray()) Sync(t.gameObject, true);
        }

        internal static void Kill(Object o)
        {
            if (o == null) return;
            var g = o as GameObject;
            if (g == null)
            {
                if (o is Transform) return;
                End((Component)o);
                ((Component)o).gameObject.comps.Remove((Component)o);
                return;
            }
            foreach (Transform t in g.transform.kids.ToArray()) Kill(t.gameObject);
            foreach (Component c in g.comps.ToArray()) End(c);
            if (g.transform.p != null) g.transform.p.kids.Remove(g.transform);
            all.Remove(g);
            g.dead = true;
        }

        static void End(Component c)
        {
            var b = c as Behaviour;
            if (b != null && b.on)
            {
                b.on = false;
                Call(b, "OnDisable");
            }
            if (b != null && b.awoken) Call(b, "OnDestroy");
            c.dead = true;
        }

        // Calls a script's method of that name, private too, when it has one.
        internal static void Call(Object target, string method, object value = null)
        {
            MethodInfo m = Find(target.GetType(), method);
            if (m == null) return;
            try
            {
                m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
            catch (Exception e) when (catching > 0)
            {
                Log(e);
            }
        }

        // The method of that name without parameters, else with one; base classes' too.
        internal static MethodInfo Find(Type type, string name)
        {
            MethodInfo m;
            if (methods.TryGetValue((type, name), out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (MethodInfo x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (x.Name == name && x.GetParameters().Length <= (m == null ? 1 : 0)) m = x;
            return methods[(type, name)] = m;
        }

        static void Log(Exception e)
        {
            string trace = e.StackTrace ?? "";
            int end = trace.IndexOf('\n');
            Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + (end < 0 ? trace : trace.Substring(0, end)).Trim());
        }
    }
}
