// Stand-in for the Unity player loop: Time, coroutines (WaitForSeconds, WaitForEndOfFrame, null),
// InvokeRepeating, and scene loading (SceneManager, AsyncOperation). Engine is the host's side of
// it: the example registers a builder for each scene and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        internal static double now;

        /// <summary>
        /// Unity sets deltaTime to the measured length of the last frame. Here it is always
        /// FrameSeconds times timeScale: 0.02 at timeScale 1, and 0 when paused.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameSeconds * timeScale; } }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int yieldedFrame;
        internal bool endOfFrame;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int sceneBuildIndex;
        public bool allowSceneActivation = true;

        /// <summary>The scene is ready at once, so this is 0.9 until the switch.</summary>
        public float progress { get; internal set; } = 0.9f;

        public bool isDone { get; internal set; }
    }

    /// <summary>
    /// The host's side of the loop. One frame is FrameSeconds of game time times Time.timeScale:
    /// Awake for objects created since the last frame (all of them before any Start), Start,
    /// FixedUpdate and one physics step when timeScale &gt; 0, Update, due Invokes and coroutines,
    /// LateUpdate, OnGUI, end-of-frame coroutines, then a pending scene switch.
    /// </summary>
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

        /// <summary>Exceptions thrown by scripts; as in Unity, they are logged and the loop goes on.</summary>
        public static readonly List<string> Errors = new List<string>();

        public static int Scene { get; private set; } = -1;

        static int frameCount;

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        public static void RegisterScene(int buildIndex, Action build) { builders[buildIndex] = build; }

        /// <summary>The objects in the scene and the kept ones, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>The live scripts, in the order they were added.</summary>
        public static IEnumerable<MonoBehaviour> Behaviours { get { return behaviours.Where(b => !b.destroyed); } }

        /// <summary>Destroys everything, kept objects too, and clears time, input and saved values.</summary>
        public static void Reset()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            foreach (GameObject o in objects.ToArray()) o.DestroyNow();
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            loads.Clear();
            Errors.Clear();
            Scene = -1;
            frameCount = 0;
            Time.now = 0;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            Input.acceleration = Vector3.zero;
            Input.touches = new Touch[0];
            Physics.Reset();
            GUI.labels.Clear();
            Application.openedURLs.Clear();
            QualitySettings.level = 0;
            Random.InitState(Environment.TickCount);
            GoogleMobileAd.Reset();
            AndroidInAppPurchaseManager.Reset();
            GooglePlayConnection.State = GPConnectionState.STATE_DISCONNECTED;
            GooglePlayRTM.Reset();
            SocialGate.AndroidSocialGate.shared.Clear();
        }

        /// <summary>
        /// Switches now: destroys every object not kept by DontDestroyOnLoad, builds scene n, then
        /// runs its Awakes and Starts.
        /// </summary>
        public static void LoadScene(int buildIndex)
        {
            if (!builders.TryGetValue(buildIndex, out Action build))
                throw new ArgumentException("Scene " + buildIndex + " has no builder.");
            foreach (GameObject o in objects.ToArray())
                if (!o.transform.root.gameObject.kept) o.DestroyNow();
            behaviours.RemoveAll(b => b.destroyed);
            loads.Clear();
            Physics.Reset();
            Scene = buildIndex;
            build();
            AwakeAndStart();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameSeconds);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            Time.now += Time.deltaTime;
            AwakeAndStart();
            if (Time.timeScale > 0)
            {
                // Unity runs FixedUpdate on its own fixed timestep, zero or several times in a
                // frame. Here it runs exactly once per frame while timeScale is above 0, followed
                // by one physics step of the same deltaTime.
                CallAll("FixedUpdate");
                Physics.Step(Time.deltaTime);
            }
            CallAll("Update");
            RunInvokes();
            RunCoroutines(false);
            CallAll("LateUpdate");
            GUI.labels.Clear();
            CallAll("OnGUI");
            RunCoroutines(true);
            Input.touches = new Touch[0];
            SwitchSceneIfReady();
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour b) behaviours.Add(b);
            else if (c is BoxCollider box) Physics.colliders.Add(box);
            else if (c is Rigidbody body) Physics.bodies.Add(body);
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void AwakeAndStart()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (b.destroyed || b.awoken || !b.gameObject.activeInHierarchy) continue;
                    b.awoken = true;
                    again = true;
                    Call(b, "Awake");
                }
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (!b.awoken || b.started || !Live(b)) continue;
                    b.started = true;
                    again = true;
                    Call(b, "Start");
                }
            }
        }

        static void CallAll(string method)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && Live(b)) Call(b, method);
        }

        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            MethodInfo m = Find(b.GetType(), method);
            // A method the type lacks is skipped without a message, including names given to
            // InvokeRepeating, where Unity logs an error that the method couldn't be called.
            if (m == null) return;
            try
            {
                m.Invoke(b, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Report(b.GetType().Name + "." + method, e.InnerException);
            }
        }

        static MethodInfo Find(Type type, string method)
        {
            if (methods.TryGetValue((type, method), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method);
                if (found != null) break;
            }
            methods[(type, method)] = found;
            return found;
        }

        static void Report(string where, Exception e)
        {
            string message = "error in " + where + ": " + e.GetType().Name + ": " + e.Message;
            Errors.Add(message + "\n" + e.StackTrace);
            Console.WriteLine(message);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, next = Time.now + time, rate = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(e => e.owner == owner && e.method == method);
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                // A rate shorter than a frame runs the method several times in that frame.
                while (invokes.Contains(e) && Time.now >= e.next - 1e-6)
                {
                    if (e.owner.destroyed) { invokes.Remove(e); break; }
                    e.next += e.rate > 0 ? e.rate : FrameSeconds;
                    Call(e.owner, e.method);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            Step(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception e)
            {
                Report(co.owner.GetType().Name + " coroutine", e);
                co.done = true;
                return;
            }
            object yielded = co.routine.Current;
            co.yieldedFrame = frameCount;
            co.endOfFrame = yielded is WaitForEndOfFrame;
            co.resumeAt = yielded is WaitForSeconds wait ? Time.now + wait.seconds : Time.now;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                // As in Unity, a coroutine stops when its object is destroyed or deactivated.
                if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(co);
                    continue;
                }
                if (co.endOfFrame != endOfFrame) continue;
                if (!endOfFrame && (co.yieldedFrame == frameCount || Time.now < co.resumeAt - 1e-6)) continue;
                Step(co);
                if (co.done) coroutines.Remove(co);
            }
        }

        static void SwitchSceneIfReady()
        {
            AsyncOperation ready = loads.FirstOrDefault(op => op.allowSceneActivation);
            if (ready == null) return;
            LoadScene(ready.sceneBuildIndex);
            ready.progress = 1f;
            ready.isDone = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation op = new AsyncOperation { sceneBuildIndex = sceneBuildIndex };
            Engine.loads.Add(op);
            return op;
        }
    }
}
