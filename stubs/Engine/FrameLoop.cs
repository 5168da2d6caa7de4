// Stand-in for the Unity engine's player loop, scene loading and message dispatch: the host drives it
// one frame at a time. Scripts' messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate,
// OnDisable, OnDestroy), Invoke, coroutines and Destroy run as the engine runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameLoop
    {
        /// <summary>
        /// Each Step advances time by exactly this much, where the engine measures the real time
        /// between frames.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        public const float FixedTime = 0.02f;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static List<GameObject> objects = new List<GameObject>();
        static List<Component> components = new List<Component>();
        static List<Invocation> invocations = new List<Invocation>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static bool building, inFrame;
        static string pendingScene;
        static AsyncOperation pendingOperation;
        static float fixedAccumulator;

        /// <summary>Every line the stand-in printed (logs, URLs, dialogs, scene loads, exceptions).</summary>
        public static readonly List<string> Lines = new List<string>();
        public static string ActiveScene { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static int FrameCount { get; private set; }

        public static void Print(string line) { Lines.Add(line); Console.WriteLine(line); }

        public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

        /// <summary>Starts a fresh engine with the project's quality levels: no objects, time 0, PlayerPrefs read from the given folder.</summary>
        public static void Reset(string persistentDataPath, params string[] qualityLevels)
        {
            QualitySettings.Set(qualityLevels);
            foreach (GameObject g in objects.ToArray()) DestroyNow(g);
            objects = new List<GameObject>(); components = new List<Component>();
            invocations = new List<Invocation>(); coroutines = new List<Coroutine>(); toDestroy = new List<Object>();
            pendingScene = null; pendingOperation = null; fixedAccumulator = 0f; FrameCount = 0;
            ActiveScene = null; QuitRequested = false; Lines.Clear();
            Time.Reset();
            Input.Set(new Touch[0], new KeyCode[0]);
            Application.persistentDataPath = persistentDataPath;
            Directory.CreateDirectory(persistentDataPath);
            PlayerPrefs.Reload();
        }

        // ---- Objects ----

        internal static void Register(GameObject g) { objects.Add(g); }
        internal static void Register(Component c) { components.Add(c); }

        /// <summary>Makes a host-built object a prefab: kept out of the running scene, copied by Instantiate.</summary>
        public static GameObject MakeAsset(GameObject prefab)
        {
            foreach (GameObject g in prefab.Tree()) g.isAsset = true;
            return prefab;
        }

        /// <summary>Keeps a host-built object alive across scene loads, as the host's once-per-session objects are.</summary>
        public static GameObject Persist(GameObject g) { foreach (GameObject d in g.Tree()) d.persistent = true; return g; }

        public static bool IsPlaceholder(GameObject g) { return g.isPlaceholder; }

        /// <summary>Makes a host-built object a blank placeholder that answers for the engine's components.</summary>
        public static GameObject MakePlaceholder(GameObject g) { g.isPlaceholder = true; return g; }

        static bool Live(Component c) { return !c.destroyed && !c.go.isAsset; }

        /// <summary>The scene's objects carrying T, active or not.</summary>
        public static List<T> FindAll<T>() where T : Component { return FindAll(typeof(T)).Cast<T>().ToList(); }
        public static List<Component> FindAll(Type type) { return components.Where(c => type.IsInstanceOfType(c) && Live(c)).ToList(); }

        /// <summary>Brings a host-made object into the running scene as a scene file would: its scripts' empty fields filled, then awake.</summary>
        public static void Place(GameObject root)
        {
            SceneFile.Fill(root.Tree().ToList(), components.Where(Live).ToList());
            Awaken(root);
        }

        /// <summary>The scene's first active object carrying T, else its first inactive one.</summary>
        public static T Find<T>() where T : Component
        {
            List<T> all = FindAll<T>();
            return all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
        }

        internal static void Awaken(GameObject root)
        {
            if (building || root.isAsset) return;
            foreach (GameObject g in root.Tree().ToArray())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.awoken || !g.activeInHierarchy) continue;
                    mb.awoken = true;
                    Send(mb, "Awake");
                    if (mb.enabled && !mb.onEnabled && g.activeInHierarchy) { mb.onEnabled = true; Send(mb, "OnEnable"); }
                }
            }
        }

        internal static void ActiveChanged(GameObject root, bool nowActive)
        {
            if (nowActive) { Awaken(root); EnableTree(root); return; }
            foreach (GameObject g in InactiveTree(root))
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null) continue;
                    StopCoroutines(mb, null);
                    if (mb.onEnabled) { mb.onEnabled = false; Send(mb, "OnDisable"); }
                }
        }

        static void EnableTree(GameObject root)
        {
            if (building || root.isAsset) return;
            foreach (GameObject g in root.Tree().ToArray())
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.awoken && mb.enabled && !mb.onEnabled && g.activeInHierarchy) { mb.onEnabled = true; Send(mb, "OnEnable"); }
                }
        }

        /// <summary>The objects below root that went inactive with it (those whose own flag is still on).</summary>
        static IEnumerable<GameObject> InactiveTree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToArray())
                if (child.go.activeSelf)
                    foreach (GameObject g in InactiveTree(child.go)) yield return g;
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || building || mb.go.isAsset) return;
            if (!mb.awoken) { Awaken(mb.go); return; }
            if (mb.enabled && !mb.onEnabled) { mb.onEnabled = true; Send(mb, "OnEnable"); }
            else if (!mb.enabled && mb.onEnabled) { mb.onEnabled = false; Send(mb, "OnDisable"); }
        }

        internal static void Destroy(Object obj)
        {
            if (ReferenceEquals(obj, null)) return;
            if (obj is GameObject || obj is Component) toDestroy.Add(obj);
            else obj.destroyed = true;
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject g = obj as GameObject;
            if (g != null)
            {
                if (g.activeInHierarchy) ActiveChanged(g, false);
                foreach (GameObject d in g.Tree().ToArray())
                {
                    foreach (Component c in d.components.ToArray()) DestroyComponent(c, false);
                    d.destroyed = true;
                    objects.Remove(d);
                }
                Transform p = g.transform.parentValue;
                if (!ReferenceEquals(p, null)) p.children.Remove(g.transform);
                return;
            }
            Component comp = (Component)obj;
            if (comp is Transform) { DestroyNow(comp.go); return; }
            DestroyComponent(comp, true);
            comp.go.components.Remove(comp);
        }

        static void DestroyComponent(Component c, bool disable)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (disable && mb.onEnabled) { mb.onEnabled = false; Send(mb, "OnDisable"); }
                if (mb.awoken) Send(mb, "OnDestroy");
                StopCoroutines(mb, null);
                invocations.RemoveAll(i => i.target == mb);
            }
            c.destroyed = true;
            components.Remove(c);
        }

        // ---- Messages ----

        static MethodInfo Method(Type type, string name, int args)
        {
            string key = type.FullName + "." + name + "/" + args;
            if (methods.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            methods[key] = m;
            return m;
        }

        /// <summary>Calls a method of a script by name, public or private, as the engine does for messages, UI events and Invoke.
        /// An exception is printed as the engine's console would show it, and the frame goes on.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = Method(target.GetType(), method, args.Length);
            // A method that is not found gives null with nothing printed, where the engine logs an
            // error when an Invoke target or a StartCoroutine method name can't be found.
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { PrintException(e.InnerException); }
            return null;
        }

        static void PrintException(Exception e) { Print(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

        static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            object result = Call(mb, message, args);
            if (result is IEnumerator routine) StartCoroutine(mb, routine, message);
        }

        /// <summary>A contact as physics reports it: target's scripts get OnTriggerEnter(other).</summary>
        public static void SendTrigger(GameObject target, Collider other)
        {
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour mb && mb.isActiveAndEnabled) Send(mb, "OnTriggerEnter", other);
        }

        /// <summary>What the engine tells every script when the app is paused or resumed.</summary>
        public static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in Behaviours(b => b.isActiveAndEnabled)) Send(mb, "OnApplicationPause", paused);
        }

        static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (Component c in components)
                if (c is MonoBehaviour mb && Live(mb) && which(mb)) list.Add(mb);
            return list;
        }

        // ---- Invoke and coroutines ----

        class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            invocations.Add(new Invocation { target = target, method = method, due = Time.time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invocations.RemoveAll(i => i.target == target && i.method == method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine, name = name };
            if (routine == null) { co.done = true; return co; }
            if (!owner.go.activeInHierarchy)
            {
                Print("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == owner && (name == null || c.name == name)).ToArray())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { PrintException(e); more = false; }
            if (!more) { co.done = true; coroutines.Remove(co); return; }
            object wait = co.routine.Current;
            if (wait is IEnumerator nested) wait = StartCoroutine(co.owner, nested, null);
            if (wait is WaitForSeconds seconds) co.due = Time.time + seconds.seconds;
            co.waitingOn = wait;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.waitingOn;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds) return Time.time >= co.due;
            if (w is AsyncOperation op) return op.isDone;
            if (w is Coroutine other) return other.done;
            return true;
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.started && Ready(co, endOfFrame)) Advance(co);
            foreach (Coroutine co in coroutines) co.started = true;
        }

        static void RunInvocations()
        {
            foreach (Invocation i in invocations.OrderBy(x => x.due).ToArray())
            {
                if (i.due > Time.time || !invocations.Contains(i)) continue;
                if (i.repeat >= 0f) i.due = Math.Max(i.due + i.repeat, Time.time - FrameTime); else invocations.Remove(i);
                Call(i.target, i.method);
            }
        }

        // ---- Scenes ----

        internal static void LoadScene(string name, AsyncOperation operation)
        {
            // An unknown scene name throws here, where the engine's LoadScene logs the error and
            // goes on.
            if (!builders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            pendingOperation = operation;
            pendingScene = name;
            // Called outside Step, the scene is built at once; the engine's LoadScene loads it in
            // the next frame.
            if (!inFrame && (operation == null || operation.allowSceneActivation)) LoadPending();
        }

        static void LoadPending()
        {
            if (pendingScene == null || (pendingOperation != null && !pendingOperation.allowSceneActivation)) return;
            string name = pendingScene;
            AsyncOperation operation = pendingOperation;
            pendingScene = null; pendingOperation = null;
            foreach (GameObject g in objects.Where(o => ReferenceEquals(o.transform.parentValue, null) && !o.persistent).ToArray()) DestroyNow(g);
            objects.RemoveAll(o => o.destroyed);
            invocations.RemoveAll(i => i.target.destroyed); coroutines.RemoveAll(c => c.owner.destroyed); toDestroy.Clear();
            ActiveScene = name;
            Print("Scene loaded: " + name);
            int first = objects.Count;
            building = true;
            try { builders[name](); } finally { building = false; }
            List<GameObject> built = objects.Skip(first).ToList();
            SceneFile.Fill(built, components.Where(Live).ToList());
            built = objects.Skip(first).ToList();
            foreach (GameObject g in built) if (ReferenceEquals(g.transform.parentValue, null)) Awaken(g);
            if (operation != null) operation.isDone = true;
        }

        // ---- The frame ----

        public static void RunFrames(int count) { for (int i = 0; i < count && !QuitRequested; i++) Step(); }

        public static void Step()
        {
            inFrame = true;
            FrameCount++;
            Time.Advance(FrameTime);
            foreach (MonoBehaviour mb in Behaviours(b => b.awoken && !b.started && b.isActiveAndEnabled))
                if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Send(mb, "Start"); }
            fixedAccumulator += Time.deltaTime;
            while (Time.timeScale > 0f && fixedAccumulator >= FixedTime)
            {
                fixedAccumulator -= FixedTime;
                Time.fixedStep = true;
                foreach (MonoBehaviour mb in Behaviours(b => b.started)) if (mb.isActiveAndEnabled) Send(mb, "FixedUpdate");
                foreach (Rigidbody rb in components.OfType<Rigidbody>().ToArray()) if (Live(rb) && rb.go.activeInHierarchy) rb.Step(FixedTime);
                Time.fixedStep = false;
            }
            foreach (MonoBehaviour mb in Behaviours(b => b.started)) if (mb.isActiveAndEnabled) Send(mb, "Update");
            RunInvocations();
            ResumeCoroutines(false);
            foreach (MonoBehaviour mb in Behaviours(b => b.started)) if (mb.isActiveAndEnabled) Send(mb, "LateUpdate");
            ResumeCoroutines(true);
            foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            Input.Set(new Touch[0], new KeyCode[0]);
            inFrame = false;
            LoadPending();
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal object waitingOn;
        internal float due;
        internal bool done, started;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get; internal set; }
    }
}
