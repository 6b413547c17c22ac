// Stand-in for the Unity engine (UnityEngine): the frame loop and life cycle, time, Invoke and
// coroutines, scene loading, PlayerPrefs kept in a file, Resources, input and output. Not Unity's
// code; written from what the project's scripts call. Engine is the host's handle on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The engine's host side: the scene's objects and the loop that runs them.</summary>
    public static class Engine
    {
        static readonly List<GameObject> roots = new List<GameObject>();
        static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static bool buildingScene;
        internal static bool buildingPrefab;

        /// <summary>Set by Application.Quit: the host stops.</summary>
        public static bool quitRequested { get; internal set; }

        /// <summary>Forgets every object, timer and stored value read so far, as a new start does.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToArray()) Destroy(go);
            roots.Clear();
            invokes.Clear();
            coroutines.Clear();
            pendingScene = null;
            quitRequested = false;
            Time.Reset();
            Input.Reset();
            AudioListener.volume = 1;
            PlayerPrefs.Reload();
            Resources.Clear();
            Physics.Clear();
        }

        /// <summary>Loads the named scene now, as the program's first scene.</summary>
        public static void Start(string scene)
        {
            Reset();
            Load(scene);
        }

        public static IReadOnlyList<GameObject> Roots => roots;

        /// <summary>Every object of the scene, each root followed by its children, depth first.</summary>
        public static IEnumerable<GameObject> Objects()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject go in Tree(root)) yield return go;
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        /// <summary>Every component of type T on an active object of the scene, in scene order.</summary>
        public static IEnumerable<T> Active<T>()
        {
            foreach (GameObject go in Objects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is T t) yield return t;
        }

        public static void PressKey(KeyCode key) => Input.pressed.Add(key);
        public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;
        public static IReadOnlyDictionary<string, int> StoredPrefs => PlayerPrefs.Values;

        internal static void AddRoot(GameObject go)
        {
            if (!roots.Contains(go)) roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go) => roots.Remove(go);

        internal static void Refresh(GameObject go)
        {
            foreach (GameObject g in Tree(go))
                foreach (Component c in g.components.ToArray())
                    if (c is Behaviour b) Refresh(b);
        }

        /// <summary>Brings one behaviour's life cycle in line with its object: Awake the first time the
        /// object is active, then OnEnable or OnDisable as it turns on or off.</summary>
        internal static void Refresh(Behaviour b)
        {
            if (buildingScene || b.destroyed) return;
            bool active = b.gameObject.activeInHierarchy;
            if (active && !b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            bool live = active && b.enabled && b.awoken;
            if (live == b.live) return;
            b.live = live;
            Send(b, live ? "OnEnable" : "OnDisable");
        }

        /// <summary>Calls a message method of any access level, if the behaviour's class has one.</summary>
        internal static void Send(Behaviour b, string message, object argument = null)
        {
            if (!(b is MonoBehaviour)) return;
            MethodInfo m = Method(b.GetType(), message);
            if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { argument }, null);
        }

        /// <summary>The type's own or inherited method of that name with at most one parameter.</summary>
        static MethodInfo Method(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return messages[(type, name)] = m;
        }

        static List<MonoBehaviour> Behaviours() => Active<MonoBehaviour>().Where(b => b.live).ToList();

        /// <summary>Sends the message to each behaviour still live, starting any that has not started.</summary>
        static void Each(List<MonoBehaviour> behaviours, string message)
        {
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.live || b.destroyed) continue;
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
                if (message != "Start") Send(b, message);
            }
        }

        /// <summary>One frame: Start where due, the host's input (a tap or a touch), FixedUpdate,
        /// physics messages, Update, due Invokes and coroutines, LateUpdate, then a scene load that
        /// was asked for.</summary>
        public static void Frame(Action input = null)
        {
            Time.Advance();
            Input.BeginFrame();
            Each(Behaviours(), "Start");
            input?.Invoke();
            Each(Behaviours(), "FixedUpdate");
            Physics.Step();
            Each(Behaviours(), "Update");
            RunInvokes();
            RunCoroutines();
            Each(Behaviours(), "LateUpdate");
            if (pendingScene != null) Load(pendingScene);
        }

        /// <summary>Runs frames for that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Time.frameTime);
            for (int i = 0; i < frames && !quitRequested; i++) Frame();
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float due) => invokes.Add((target, method, due));

        internal static void CancelInvoke(MonoBehaviour target, string method) => invokes.RemoveAll(i => i.target == target && i.method == method);

        static void RunInvokes()
        {
            var due = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList();
            invokes = invokes.Except(due).ToList();
            foreach (var (target, method, _) in due)
            {
                if (target.destroyed) continue;
                MethodInfo m = Method(target.GetType(), method);
                if (m == null || m.GetParameters().Length > 0) Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
                else m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        internal static void AddCoroutine(Coroutine c) => coroutines.Add(c);

        /// <summary>Moves the routine on to its next yield; false once it has ended.</summary>
        internal static bool Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) return false;
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
            return true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (c.resumeAt <= Time.time && !Step(c)) coroutines.Remove(c);
            }
        }

        internal static void LoadScene(string scene) => pendingScene = scene;

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the scene, then wakes it.</summary>
        static void Load(string scene)
        {
            pendingScene = null;
            foreach (GameObject go in roots.ToArray())
                if (!go.keep) Destroy(go);
            invokes.RemoveAll(i => i.target.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
            Console.WriteLine("scene: " + scene);
            int first = roots.Count;
            buildingScene = true;
            try
            {
                Scenes.Build(scene);
            }
            finally
            {
                buildingScene = false;
            }
            foreach (GameObject go in roots.Skip(first).ToArray()) Refresh(go);
        }

        /// <summary>The object turns inactive for good: its live behaviours get OnDisable.</summary>
        static void Destroy(GameObject root)
        {
            GameObject[] tree = Tree(root).ToArray();
            foreach (GameObject go in tree) go.destroyed = true;
            Refresh(root);
            foreach (GameObject go in tree)
                foreach (Component c in go.components) c.destroyed = true;
            roots.Remove(root);
        }
    }

    public static class Time
    {
        internal const float frameTime = 1 / 60f;
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; private set; }
        /// <summary>Scaled time since the start.</summary>
        public static float time { get; private set; }
        internal static float realtime;

        internal static void Advance()
        {
            deltaTime = frameTime * timeScale;
            time += deltaTime;
            realtime += frameTime;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = time = realtime = 0;
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void Quit() => Engine.quitRequested = true;
    }

    public static class Debug
    {
        /// <summary>A development build: the environment variable DEVELOPMENT_BUILD is 1.</summary>
        public static bool isDebugBuild => Environment.GetEnvironmentVariable("DEVELOPMENT_BUILD") == "1";
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("error: " + message);
    }

    public enum KeyCode { A }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static Vector3 acceleration { get; internal set; }

        /// <summary>True during the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void BeginFrame()
        {
            down = pressed;
            pressed = new HashSet<KeyCode>();
        }

        internal static void Reset()
        {
            pressed.Clear();
            down.Clear();
            acceleration = Vector3.zero;
        }
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("vibrate");
    }

    /// <summary>Stored ints, kept in a text file of key=value lines: PLAYERPREFS_FILE, else
    /// playerprefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        static SortedDictionary<string, int> values;
        static string file;

        internal static SortedDictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (string.IsNullOrEmpty(file)) file = "playerprefs.txt";
                values = new SortedDictionary<string, int>(StringComparer.Ordinal);
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) values[line.Substring(0, eq)] = v;
                    }
                return values;
            }
        }

        internal static void Reload() => values = null;

        static void Save() => File.WriteAllLines(file, Values.Select(kv => kv.Key + "=" + kv.Value));

        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }

    /// <summary>Assets by path: the prefab stand-ins, and a blank placeholder named by the path's last
    /// part for any sprite, sound or material.</summary>
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        public static T Load<T>(string path) where T : Object
        {
            if (loaded.TryGetValue((path, typeof(T)), out Object o)) return (T)o;
            T asset;
            if (typeof(T) == typeof(GameObject))
            {
                Engine.buildingPrefab = true;
                try
                {
                    asset = Prefabs.Build(path) as T;
                }
                finally
                {
                    Engine.buildingPrefab = false;
                }
            }
            else
            {
                asset = (T)Activator.CreateInstance(typeof(T), true);
                asset.name = path.Substring(path.LastIndexOf('/') + 1);
            }
            return (T)(loaded[(path, typeof(T))] = asset);
        }

        public static void UnloadUnusedAssets() { }

        internal static void Clear() => loaded.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is built at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}

namespace UnityEngine.SocialPlatforms { }
