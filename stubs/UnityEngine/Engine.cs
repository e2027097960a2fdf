// Stand-in for the engine's player loop (UnityEngine): object lifetime, messages (Awake, OnEnable,
// Start, Update, ...), coroutines, Invoke, Destroy, Instantiate and scene loads, on a simulated clock
// of 60 frames a second with a fixed step of 0.02 s. The host drives it; nothing here reads the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Component
    {
        internal bool awoken, started;
    }

    public sealed partial class GameObject
    {
        /// <summary>A prefab: a template outside the scene, never updated or found, only cloned.</summary>
        internal bool asset;
    }

    public partial class YieldInstruction { }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float waitFrom;
        internal int waitFrame;
        internal bool done;
        internal string name;
    }

    public static partial class Engine
    {
        /// <summary>
        /// Every frame advances the clock by exactly this, so at a timeScale of 1 deltaTime never
        /// changes from frame to frame; in Unity the length of a frame follows the real time that
        /// passed.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> all = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new();
        static readonly List<(float due, Action act)> timers = new();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();
        static float fixedAccum;
        static string pendingScene;
        static bool inFrame;
        internal static bool building;

        /// <summary>Scene builders by name; the host registers them.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Called after a scene's objects are built and before they wake, with those objects.</summary>
        public static Action<List<GameObject>> SceneBuilt;
        /// <summary>Runs once each fixed step after FixedUpdate (the physics stand-in hooks in here).</summary>
        public static Action FixedStep;
        /// <summary>Everything a player would see or hear goes here (the console by default).</summary>
        public static Action<string> Output = Console.WriteLine;
        public static readonly List<string> Errors = new List<string>();
        public static bool QuitRequested;
        public static string ActiveScene = "";

        internal static IEnumerable<GameObject> Live => all.Where(g => !g.destroyed && !g.transform.root.gameObject.asset).ToList();
        public static void Print(string s) => Output?.Invoke(s);

        // ---- time ----
        internal static float time, unscaledTime, deltaTime, unscaledDeltaTime;
        internal static int frameCount;
        internal static bool inFixed;

        /// <summary>Back to a new engine: every object gone, the clock at zero.</summary>
        public static void Reset()
        {
            foreach (var g in all.ToList()) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            all.Clear(); loads.Clear(); coroutines.Clear(); invokes.Clear(); timers.Clear(); pendingDestroy.Clear(); Errors.Clear();
            time = unscaledTime = deltaTime = unscaledDeltaTime = fixedAccum = 0; frameCount = 0;
            Time.timeScale = 1f; Screen.SetResolution(1080, 1920, true); pendingScene = null; QuitRequested = false; ActiveScene = "";
            ResetHooks?.Invoke();
        }
        /// <summary>Other stand-ins clear their own state here on Reset.</summary>
        public static Action ResetHooks;

        internal static void Register(GameObject g) => all.Add(g);
        public static int ObjectCount => all.Count;
        public static List<GameObject> ObjectsSince(int n) => all.Skip(n).ToList();

        /// <summary>Makes a GameObject (and its children) a prefab: outside the scene, to be cloned.</summary>
        public static T MakePrefab<T>(T g) where T : Object
        {
            (g as GameObject ?? (g as Component).gameObject).asset = true;
            return g;
        }

        // ---- messages ----
        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethod)
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        internal static object Call(object target, string name, object arg, bool withArg = false)
        {
            var m = Method(target.GetType(), name);
            if (m == null) return null;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (ArgumentException e) { LogException(e); }
            return null;
        }

        public static void LogException(Exception e)
        {
            var s = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
            Errors.Add(s);
            Print("[exception] " + s);
        }

        /// <summary>Sends an engine message; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Message(Component c, string name, object arg = null)
        {
            if (c.destroyed || !(c is MonoBehaviour mb)) return;
            if (Method(c.GetType(), name) == null) return;
            var r = Call(c, name, arg);
            if (r is IEnumerator e && !c.destroyed) StartCoroutine(mb, e);
        }

        public static void Send(GameObject g, string name, object arg, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (c.destroyed || Method(c.GetType(), name) == null) continue;
                any = true;
                Message(c, name, arg);
            }
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {name} has no receiver!");
        }

        // ---- lifetime ----
        internal static Component Create(Type type) => (Component)Activator.CreateInstance(type, true);

        static void Wake(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken) { c.awoken = true; Message(c, "Awake"); }
            if (c is Behaviour b && b.enabled && !c.destroyed && c.gameObject.activeInHierarchy) Message(c, "OnEnable");
        }

        internal static void OnAdded(Component c)
        {
            if (!building && c.gameObject.activeInHierarchy) Wake(c);
        }

        static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.Descendants().Select(t => t.gameObject)).ToList();

        internal static void Activate(GameObject g)
        {
            if (building) return;
            foreach (var o in Tree(g))
                if (o.activeInHierarchy)
                    foreach (var c in o.components.ToList()) Wake(c);
        }

        internal static void Deactivate(GameObject g)
        {
            foreach (var o in Tree(g))
            {
                if (!o.activeInHierarchy) continue;
                foreach (var c in o.components.ToList())
                {
                    if (c is Behaviour b && b.enabled && c.awoken) Message(c, "OnDisable");
                    if (c is MonoBehaviour mb) StopAllCoroutines(mb);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.gameObject == null || !b.gameObject.activeInHierarchy || building) return;
            if (!b.awoken) { Wake(b); return; }
            Message(b, b.enabled ? "OnEnable" : "OnDisable");
        }

        internal static void DestroyAtFrameEnd(Object o) { if (!pendingDestroy.Contains(o)) pendingDestroy.Add(o); }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var t in g.transform.children.ToList()) DestroyNow(t.gameObject);
                bool active = g.activeInHierarchy;
                foreach (var c in g.components.ToList())
                {
                    if (active && c is Behaviour b && b.enabled && c.awoken) Message(c, "OnDisable");
                    if (c.awoken) Message(c, "OnDestroy");
                    c.destroyed = true;
                }
                g.transform.parent?.children.Remove(g.transform);
                g.destroyed = true;
                all.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.enabled && c.awoken && c.gameObject.activeInHierarchy) Message(c, "OnDisable");
                if (c.awoken) Message(c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        /// <summary>Destroys what was destroyed during the last command or frame.</summary>
        public static void Flush()
        {
            while (pendingDestroy.Count > 0)
            {
                var list = pendingDestroy.ToList();
                pendingDestroy.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            if (pendingScene != null && !inFrame) { var s = pendingScene; pendingScene = null; DoLoad(s); }
        }

        public static void Later(float delay, Action act) => timers.Add((time + delay, act));

        // ---- scenes ----
        internal static void LoadScene(string name)
        {
            if (!Scenes.ContainsKey(name))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            if (inFrame) pendingScene = name; else DoLoad(name);
        }

        internal static bool CanLoad(string name) => Scenes.ContainsKey(name);

        static readonly List<(AsyncOperation op, string scene)> loads = new();
        internal static void LoadAsync(AsyncOperation op, string scene) => loads.Add((op, scene));

        static void StepLoads()
        {
            foreach (var l in loads.ToList())
            {
                // Progress goes 0 → 0.3 → 0.6 → 0.9 over three frames, and the load completes on a
                // later frame once activation is allowed, so every async load here takes a fixed
                // number of frames; in Unity progress follows the actual loading work.
                if (l.op.progress < 0.9f) l.op.progress = Math.Min(0.9f, l.op.progress + 0.3f);
                else if (l.op.allowSceneActivation)
                {
                    loads.Remove(l);
                    l.op.progress = 1f;
                    l.op.isDone = true;
                    pendingScene = l.scene;
                }
            }
        }

        static void DoLoad(string name)
        {
            Print("[scene] " + name);
            foreach (var g in all.Where(g => !g.destroyed && g.transform.parent == null && !g.keep).ToList()) DestroyNow(g);
            ActiveScene = name;
            int before = all.Count;
            building = true;
            try
            {
                Scenes[name]();
                SceneBuilt?.Invoke(all.Skip(before).Where(g => !g.destroyed).ToList());
            }
            finally { building = false; }
            var madeNow = all.Skip(before).Where(g => !g.destroyed).ToList();
            foreach (var g in madeNow)
                if (g.activeInHierarchy)
                    foreach (var c in g.components.ToList()) Wake(c);
        }

        // ---- the frame ----
        /// <summary>Runs one frame of the player loop.</summary>
        public static void Step()
        {
            Flush();
            inFrame = true;
            frameCount++;
            unscaledDeltaTime = FrameTime;
            deltaTime = FrameTime * Time.timeScale;
            unscaledTime += unscaledDeltaTime;
            time += deltaTime;

            foreach (var b in Behaviours().Where(b => !b.started && b.awoken).ToList())
                if (!b.destroyed && b.isActiveAndEnabled && !b.started) { b.started = true; Message(b, "Start"); }

            fixedAccum += deltaTime;
            var frameDelta = deltaTime;
            while (fixedAccum >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedAccum -= Time.fixedDeltaTime;
                inFixed = true; deltaTime = Time.fixedDeltaTime;
                foreach (var b in Behaviours().Where(b => b.started).ToList())
                    if (!b.destroyed && b.isActiveAndEnabled) Message(b, "FixedUpdate");
                FixedStep?.Invoke();
                inFixed = false; deltaTime = frameDelta;
            }

            foreach (var b in Behaviours().Where(b => b.started).ToList())
                if (!b.destroyed && b.isActiveAndEnabled) Message(b, "Update");

            StepLoads();
            RunCoroutines(w => !(w is WaitForEndOfFrame));

            foreach (var a in Live.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Animator>()).ToList()) a.Tick(deltaTime);

            foreach (var inv in invokes.ToList())
            {
                if (!invokes.Contains(inv) || time < inv.due) continue;
                invokes.Remove(inv);
                if (inv.owner.destroyed) continue;
                Call(inv.owner, inv.method, null);
            }
            foreach (var t in timers.Where(t => time >= t.due).ToList()) { timers.Remove(t); t.act(); }

            foreach (var b in Behaviours().Where(b => b.started).ToList())
                if (!b.destroyed && b.isActiveAndEnabled) Message(b, "LateUpdate");

            foreach (var cam in Camera.allCameras)
                foreach (var c in cam.gameObject.components.ToList()) Message(c, "OnPostRender");

            RunCoroutines(w => w is WaitForEndOfFrame);
            inFrame = false;
            Flush();
        }

        /// <summary>Runs the player loop for the given seconds of unscaled game time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name = null)
        {
            var co = new Coroutine { owner = owner, name = name };
            if (routine == null) { co.done = true; return co; }
            co.stack.Push(routine);
            Advance(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator e2) { co.stack.Push(e2); continue; }
                co.wait = y;
                co.waitFrom = y is WaitForSecondsRealtime ? unscaledTime : time;
                co.waitFrame = frameCount;
                return;
            }
            co.done = true;
        }

        static bool Ready(Coroutine co)
        {
            switch (co.wait)
            {
                case WaitForSeconds w: return time >= co.waitFrom + w.seconds - 1e-5f;
                case WaitForSecondsRealtime w: return unscaledTime >= co.waitFrom + w.waitTime - 1e-5f;
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                case WaitForEndOfFrame _: return true;
                // Any other yielded value, null included, resumes in the Update phase of a later
                // frame; in Unity a WaitForFixedUpdate resumes after the fixed step, which this
                // switch does not single out.
                default: return frameCount > co.waitFrame;
            }
        }

        static void RunCoroutines(Func<object, bool> phase)
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || !coroutines.Contains(co)) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (!phase(co.wait) || !Ready(co)) continue;
                Advance(co);
                if (co.done) coroutines.Remove(co);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine co)
        {
            if (co == null) return;
            co.done = true; coroutines.Remove(co);
        }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines.Where(c => c.owner == (object)owner && c.stack.Contains(routine)).ToList()) StopCoroutine(owner, co);
        }
        internal static void StopCoroutine(MonoBehaviour owner, string method)
        {
            foreach (var co in coroutines.Where(c => ReferenceEquals(c.owner, owner) && c.name == method).ToList()) StopCoroutine(owner, co);
        }
        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(c => ReferenceEquals(c.owner, owner)).ToList()) StopCoroutine(owner, co);
        }

        // ---- Invoke ----
        internal static void Invoke(MonoBehaviour owner, string method, float delay) =>
            invokes.Add((owner, method, time + delay));
        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            invokes.Any(i => ReferenceEquals(i.owner, owner) && i.method == method);

        // ---- Instantiate ----
        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized
            && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        static readonly HashSet<string> engineOwn = new HashSet<string> { "id", "destroyed", "go", "awoken", "started", "_parent", "children", "<transform>k__BackingField", "components", "keep", "asset" };

        internal static Object Clone(Object original, Transform parent, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.Renew();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject root;
            try
            {
                root = CloneTree(srcGo, map);
                foreach (var kv in map.ToList())
                    if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
            }
            finally { building = wasBuilding; }
            root.name = srcGo.name + "(Clone)";
            root.asset = false;
            root.transform.localPosition = srcGo.transform.localPosition;
            root.transform.localRotation = srcGo.transform.localRotation;
            if (parent != null) root.transform.SetParent(parent, pos.HasValue);
            if (pos.HasValue) root.transform.position = pos.Value;
            if (rot.HasValue) root.transform.rotation = rot.Value;
            if (!building && root.activeInHierarchy) Activate(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name, src.transform is RectTransform) { tag = src.tag, layer = src.layer };
            g.activeSelf_ = src.activeSelf_;
            map[src] = g; map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            if (src.transform is RectTransform rs) ((RectTransform)g.transform).sizeDelta = rs.sizeDelta;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = Create(c.GetType());
                n.gameObject = g;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (var t in src.transform.children)
            {
                var child = CloneTree(t.gameObject, map);
                child.transform.SetParent(g.transform, false);
            }
            return g;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engineType ? engineOwn.Contains(f.Name) || f.IsInitOnly : !IsSerialized(f)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, engineType));
                }
            }
        }

        static bool IsEvent(Type t) => t != null && (t.Namespace == "UnityEngine.Events" || IsEvent(t.BaseType));

        static object CopyValue(object v, Dictionary<Object, Object> map, bool shallow)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var n) ? n : o;
                case string _: return v;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, shallow), i);
                    return na;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(CopyValue(x, map, shallow));
                    return nl;
            }
            var type = v.GetType();
            if (type.IsValueType) return v;
            if (IsEvent(type))   // listeners added at run time are not copied; persistent calls are, re-pointed into the copy
            {
                var e = Activator.CreateInstance(type, true);
                if (e is Events.UnityEventBase copy)
                    foreach (var (target, method, arg) in ((Events.UnityEventBase)v).persistent)
                        copy.persistent.Add(((Object)CopyValue(target, map, true), method, CopyValue(arg, map, true)));
                return e;
            }
            if (shallow) return v;
            if (type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(Object).Assembly && !typeof(Delegate).IsAssignableFrom(type))
            {
                var copy = Activator.CreateInstance(type, true);
                CopyFields(v, copy, map);
                return copy;
            }
            // A public or SerializeField field of a type Unity does not serialize, such as a
            // Dictionary, lands here, and the clone shares the original's instance; Unity leaves
            // such a field on the clone at whatever value the clone's own construction gave it.
            return v;
        }
    }

    public partial class Object
    {
        internal void Renew() { id = nextId++; destroyed = false; }
    }
}
