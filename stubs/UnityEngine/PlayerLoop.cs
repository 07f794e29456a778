// Stand-in for the Unity engine's player loop: messages, coroutines, Invoke, Destroy, Time, scene loading, Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
        static readonly List<string> levels = new List<string>();
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static string pendingLevel;
        static int holdAwake;
        static float fixedTime;

        /// <summary>Builds the named scene's objects; the host sets it.</summary>
        public static Action<string> SceneLoader;

        class Invocation { public MonoBehaviour owner; public string method; public float at, rate; }

        internal static void Register(GameObject go) { scene.Add(go); }
        internal static IEnumerable<GameObject> SceneObjects() { return scene; }
        public static GameObject[] AllObjects() { return scene.ToArray(); }
        internal static GameObject GameObjectOf(Object o) { return o as GameObject ?? (o is Component ? ((Component)o).gameObject : null); }

        /// <summary>Starts a fresh player: no objects, time 0, no input.</summary>
        public static void Reset()
        {
            foreach (GameObject go in scene.ToArray()) DestroyNow(go);
            scene.Clear(); coroutines.Clear(); invocations.Clear(); destroys.Clear(); pendingAwake.Clear(); loading.Clear(); levels.Clear();
            pendingLevel = null; holdAwake = 0; fixedTime = 0;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
        }

        /// <summary>While held, new scripts wait for their Awake until their inspector values are set, as in a loaded scene.</summary>
        public static void HoldAwake() { holdAwake++; }
        public static void ReleaseAwake()
        {
            if (holdAwake > 0 && --holdAwake == 0 && pendingAwake.Count > 0)
            {
                MonoBehaviour[] ready = pendingAwake.ToArray();
                pendingAwake.Clear();
                Awaken(ready);
            }
        }

        internal static void Awaken(IEnumerable<MonoBehaviour> behaviours)
        {
            if (holdAwake > 0) { pendingAwake.AddRange(behaviours); return; }
            List<MonoBehaviour> woken = behaviours.Where(b => !b.destroyed && !b.awoken && b.gameObject.inScene && b.gameObject.activeInHierarchy).ToList();
            foreach (MonoBehaviour b in woken) b.awoken = true;
            foreach (MonoBehaviour b in woken)
            {
                Call(b, "Awake", null, false);
                if (b.enabled && !b.destroyed) Call(b, "OnEnable", null, false);
            }
            foreach (MonoBehaviour b in woken) if (!b.destroyed) Call(b, "Main", null, false);
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (wasActive == go.activeInHierarchy) return;
            MonoBehaviour[] tree = Tree(go).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            if (go.activeInHierarchy)
            {
                Awaken(tree.Where(b => !b.awoken));
                foreach (MonoBehaviour b in tree.Where(b => b.awoken && b.enabled && b.gameObject.activeInHierarchy)) Call(b, "OnEnable", null, false);
            }
            else
            {
                foreach (MonoBehaviour b in tree.Where(b => b.awoken && b.enabled)) Call(b, "OnDisable", null, false);
                coroutines.RemoveAll(c => tree.Contains(c.owner));
            }
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        internal static MethodInfo Method(Type type, string name, int args)
        {
            Tuple<Type, string, int> key = Tuple.Create(type, name, args);
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[key] = found;
        }

        /// <summary>Calls a message on a script as Unity does: private too, a coroutine if it returns IEnumerator,
        /// the parameterless form when no one-argument form exists. Returns whether the script has it.</summary>
        public static bool Call(MonoBehaviour mb, string name, object arg, bool hasArg)
        {
            MethodInfo m = (hasArg ? Method(mb.GetType(), name, 1) : null) ?? Method(mb.GetType(), name, 0);
            if (m == null) return false;
            object result;
            try { result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return true; }
            if (result is IEnumerator) StartCoroutine(mb, (IEnumerator)result);
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c)) coroutines.Add(c);
            return c;
        }

        static bool Advance(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { c.done = true; return false; }
            object wait = c.routine.Current;
            if (wait is IEnumerator) wait = StartCoroutine(c.owner, (IEnumerator)wait);
            WaitForSeconds seconds = wait as WaitForSeconds;
            c.resumeAt = seconds != null ? Time.time + seconds.seconds : 0;
            c.resumeFrame = Time.frameCount + 1;
            c.wait = wait;
            return true;
        }

        static bool Ready(Coroutine c)
        {
            if (Time.frameCount < c.resumeFrame) return false;
            if (c.wait is WaitForSeconds) return Time.time >= c.resumeAt - 1e-5f;
            if (c.wait is AsyncOperation) return ((AsyncOperation)c.wait).isDone;
            if (c.wait is Coroutine) return ((Coroutine)c.wait).done;
            return true;
        }


        internal static void Invoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invocations.Add(new Invocation { owner = owner, method = method, at = Time.time + time, rate = rate });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }

        internal static void Destroy(Object obj, float t)
        {
            if ((object)obj != null) destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                GameObject[] tree = Tree(go).ToArray();
                foreach (MonoBehaviour b in tree.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToArray())
                {
                    if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable", null, false);
                    Call(b, "OnDestroy", null, false);
                }
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                    scene.Remove(g);
                }
            }
            else if (obj is Component)
            {
                Component c = (Component)obj;
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && b.awoken)
                {
                    if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable", null, false);
                    Call(b, "OnDestroy", null, false);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
            coroutines.RemoveAll(c => c.owner.destroyed);
            invocations.RemoveAll(i => i.owner.destroyed);
        }

        static MonoBehaviour[] Running()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.awoken && b.enabled).ToArray();
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Running())
                if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, message, null, false);
        }

        /// <summary>Runs one frame of dt seconds, in Unity's order.</summary>
        public static void Step(float dt)
        {
            Time.Advance(dt);
            foreach (MonoBehaviour b in Running().Where(b => !b.started))
            {
                b.started = true;
                if (!b.destroyed) Call(b, "Start", null, false);
            }
            fixedTime += Time.deltaTime;
            float frameDelta = Time.deltaTime;
            // Fixed steps run for as long as time is owed, with no cap; Unity limits them by
            // Time.maximumDeltaTime. Time.time also keeps the frame's value during FixedUpdate,
            // where Unity returns Time.fixedTime.
            while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Send("FixedUpdate");
                Physics.Step();
            }
            Time.deltaTime = frameDelta;
            Send("Update");
            foreach (Invocation i in invocations.Where(i => Time.time >= i.at - 1e-5f).ToArray())
            {
                if (i.rate > 0) i.at += i.rate; else invocations.Remove(i);
                if (!i.owner.destroyed && i.owner.gameObject.activeInHierarchy) Call(i.owner, i.method, null, false);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (Ready(c) && !Advance(c)) coroutines.Remove(c);
            }
            Send("LateUpdate");
            // OnGUI is sent once a frame here; Unity calls OnGUI several times a frame, once for
            // layout and once for each GUI event.
            Send("OnGUI");
            EndFrame();
        }

        static void EndFrame()
        {
            foreach (KeyValuePair<Object, float> d in destroys.Where(d => Time.time >= d.Value - 1e-5f).ToArray())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }

        internal static AsyncOperation RequestLevel(string name)
        {
            pendingLevel = name;
            AsyncOperation op = new AsyncOperation();
            loading.Add(op);
            return op;
        }
        /// <summary>
        /// The index counts scenes in the order they were first loaded in this player, not their
        /// order in Unity's build settings, so an index for a scene not yet loaded throws.
        /// </summary>
        internal static string LevelName(int index) { return levels[index]; }

        /// <summary>Replaces the scene at once: every object goes, except those kept on load, and the loader builds the new one.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject go in scene.Where(g => g.transform.parent == null && !g.keepOnLoad).ToArray()) DestroyNow(go);
            destroys.RemoveAll(d => d.Key.destroyed);
            if (!levels.Contains(name)) levels.Add(name);
            Application.loadedLevelName = name;
            Application.loadedLevel = levels.IndexOf(name);
            HoldAwake();
            if (SceneLoader != null) SceneLoader(name);
            ReleaseAwake();
            // Every pending asynchronous load finishes in this one end-of-frame load, where Unity
            // loads in the background over several frames.
            foreach (AsyncOperation op in loading) { op.isDone = true; }
            loading.Clear();
        }

        /// <summary>The player quits: OnApplicationQuit to every script, then PlayerPrefs are saved.</summary>
        public static void Quit()
        {
            Send("OnApplicationQuit");
            PlayerPrefs.Save();
        }

    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount { get; private set; }
        internal static void Reset() { time = deltaTime = 0; timeScale = 1; frameCount = 0; }
        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
    }

    public enum NetworkReachability { ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// Always reports a local area network, whatever the machine's connection; Unity reports
        /// the device's actual reachability.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static void LoadLevel(string name) { PlayerLoop.RequestLevel(name); }
        public static void LoadLevel(int index) { LoadLevel(PlayerLoop.LevelName(index)); }
        public static AsyncOperation LoadLevelAsync(string name) { return PlayerLoop.RequestLevel(name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
    }
}
