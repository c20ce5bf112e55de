// Stand-in for Unity's player loop (UnityEngine): the scene's objects, the messages and their order,
// frames and game time, scene loading, Time, Debug, Application and PlayerPrefs. Host is the
// stand-in's own: the start and the tests run frames through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        internal static bool building, inFrame;
        static int frameCount;
        static int? pendingLoad;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>(host) Empties the scene and resets time, settings and input, for a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroys.Clear();
            pendingLoad = null;
            Time.elapsed = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.DeleteAll();
            Input.Clear();
            AdMob.ready = false;
            UnityEngine.Advertisements.Advertisement.ready = true;
        }

        /// <summary>(host) Runs frames of dt seconds for a span of seconds.</summary>
        public static void Run(float seconds, float dt = 1f / 30f)
        {
            for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Frame(dt);
        }

        /// <summary>(host) Runs one frame of dt seconds.</summary>
        public static void Frame(float dt)
        {
            inFrame = true;
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.elapsed += Time.deltaTime;
            Starts();
            // Unity runs FixedUpdate on a fixed time step, zero or more times a frame; here it
            // runs exactly once every frame, with the frame's scaled deltaTime.
            Each("FixedUpdate");
            Physics.Move();
            AI.NavMeshAgent.Move();
            Physics.Triggers();
            Each("Update");
            if (Time.timeScale > 0) Invokes();
            foreach (MonoBehaviour mb in Scripts())
                foreach (Coroutine c in mb.coroutines.ToArray())
                    if (mb.coroutines.Contains(c) && frameCount > c.frame && Due(c.until)) Resume(mb, c);
            Each("LateUpdate");
            foreach (var d in destroys.ToArray())
                if (Due(d.time) && destroys.Remove(d)) Kill(d.target);
            inFrame = false;
            if (pendingLoad is int index) { pendingLoad = null; Load(index); }
        }

        /// <summary>(host) A button press: it comes in a frame, after the Start of scripts that need it.</summary>
        public static void Press(GameObject target, string methodName, object value = null)
        {
            Starts();
            target.SendMessage(methodName, value);
        }

        static void Starts()
        {
            foreach (MonoBehaviour mb in Scripts())
                if (Runs(mb) && !mb.started) { mb.started = true; Send(mb, "Start"); }
        }

        // Game time is kept in double; a time set in float counts as reached within a tenth of a millisecond.
        static bool Due(float time) => time <= Time.elapsed + 1e-4;

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToArray();

        static IEnumerable<MonoBehaviour> Scripts() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.on && mb.gameObject.activeInHierarchy;

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in Scripts())
                if (mb.started && Runs(mb)) Send(mb, message);
        }

        static void Invokes()
        {
            foreach (MonoBehaviour mb in Scripts())
                foreach (var call in mb.invokes.ToArray())
                {
                    int at = mb.invokes.IndexOf(call);
                    if (mb.destroyed || at < 0 || !Due(call.time)) continue;
                    if (call.repeat < 0) mb.invokes.RemoveAt(at);
                    else mb.invokes[at] = (call.name, call.time + call.repeat, call.repeat);
                    if (!Send(mb, call.name))
                        Debug.LogError($"Trying to Invoke method: {mb.GetType().Name}.{call.name} couldn't be called.");
                }
        }

        internal static void Resume(MonoBehaviour mb, Coroutine c)
        {
            try
            {
                if (c.routine.MoveNext())
                {
                    c.frame = frameCount;
                    c.until = c.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
                    return;
                }
            }
            catch (Exception e) { Debug.LogException(e); }
            mb.coroutines.Remove(c);
        }

        // Finds a message by name on the script's own classes, private ones too.
        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary>Sends a message to a script if it declares it; an exception is logged.</summary>
        internal static bool Send(MonoBehaviour mb, string name, object value = null)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return false;
            try { m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return true;
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awake) { mb.awake = true; Send(mb, "Awake"); }
            if (mb.on && !mb.destroyed && mb.gameObject.activeInHierarchy) Turn(mb, true);
        }

        internal static void Turn(MonoBehaviour mb, bool on)
        {
            if (mb.enabledSent == on) return;
            mb.enabledSent = on;
            Send(mb, on ? "OnEnable" : "OnDisable");
        }

        // An object that became active or inactive in the hierarchy, with its active children.
        internal static void Switch(GameObject g, bool on)
        {
            foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (mb.destroyed) continue;
                if (on) Wake(mb);
                else { Turn(mb, false); mb.coroutines.Clear(); }
            }
            foreach (Transform child in g.transform.children.ToArray())
                if (child.gameObject.activeSelf) Switch(child.gameObject, on);
        }

        static void Kill(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                if (g.activeInHierarchy) Switch(g, false);
                Erase(g);
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour mb) Turn(mb, false);
                Bury(c);
                c.gameObject.components.Remove(c);
            }
        }

        static void Erase(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToArray()) Erase(child.gameObject);
            foreach (Component c in g.components) Bury(c);
            g.destroyed = true;
            objects.Remove(g);
        }

        static void Bury(Component c)
        {
            if (c is MonoBehaviour mb) { mb.coroutines.Clear(); if (mb.awake) Send(mb, "OnDestroy"); }
            c.destroyed = true;
        }

        internal static void Load(int index)
        {
            if (inFrame) { pendingLoad = index; return; }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null) Kill(g);
            objects.Clear();
            destroys.Clear();
            Application.loadedLevel = index;
            building = true;
            try { SceneManager.builders[index](); }
            finally { building = false; }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && g.activeSelf) Switch(g, true);
        }
    }

    public static class Time
    {
        internal static double elapsed;
        public static float time => (float)elapsed;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("[error] " + message);
        /// <summary>
        /// Unity's LogException also records the stack trace; here only the exception's type name
        /// and message are written, as an error line.
        /// </summary>
        public static void LogException(Exception e) => LogError(e.GetType().Name + ": " + e.Message);
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) => Host.Load(index);

        /// <summary>LinuxPlayer, or the platform that UNITY_PLATFORM names (Android, IPhonePlayer).</summary>
        public static RuntimePlatform platform =>
            Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer;

        /// <summary>The game's bundle id: a placeholder.</summary>
        public static string identifier => "com.example.shooter";

        /// <summary>
        /// Unity hands the address to the system to open; here it is only written to standard
        /// output.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// saves them between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        /// <summary>
        /// Only SetInt stores anything, so GetFloat in this stub always returns defaultValue, where
        /// Unity returns a float saved under the key.
        /// </summary>
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

        /// <summary>(host)</summary>
        public static void DeleteAll() => values.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>(host) The scenes by index: the start registers a builder for each.</summary>
    public static class SceneManager
    {
        internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        public static void Register(int index, Action build) => builders[index] = build;
    }
}
