// Stand-in for the Unity engine's player loop. No engine runs here: the host (the example or a test)
// gives the build list and a builder for each scene, then steps frames; this class calls the
// scripts' messages (Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy),
// runs Invoke and coroutines, destroys objects and swaps scenes at the end of the frame, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The build list: scene names by index.</summary>
        public static string[] Scenes = Array.Empty<string>();
        /// <summary>Builds a scene's objects, as the scene file would; called with the scene's index.</summary>
        public static Action<int> SceneBuilder;
        /// <summary>Called after a scene has been built, with its index.</summary>
        public static event Action<int> SceneLoaded;
        /// <summary>Errors and exceptions the scripts caused, as Unity's console would show them.</summary>
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<string> Log = new List<string>();

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static int building;
        static int? pendingScene;
        internal static AsyncOperation pendingAsync;
        internal static int currentScene = -1;
        static float fixedTime;

        internal static void Register(GameObject g) => Objects.Add(g);

        /// <summary>Clears every object, timer, input and record, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (var c in Objects.SelectMany(g => g.components.Cast<Object>().Append(g)).ToList()) c.destroyed = true;
            Objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear();
            Errors.Clear(); Log.Clear();
            pendingScene = null; pendingAsync = null; currentScene = -1; building = 0; fixedTime = 0;
            SceneLoaded = null;
            Time.Reset();
            Input.Reset();
            Application.Reset();
            UnityEngine.Analytics.Analytics.Events.Clear();
            AudioListener.volume = 1;
            RenderSettings.Reset();
            AndroidJavaClass.Statics.Clear();
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            touching.Clear();
        }

        /// <summary>Loads a scene at once, as the player does with the first scene of the build list.</summary>
        public static void LoadScene(int index) => Swap(index);

        /// <summary>Builds objects as a scene does: Awake and OnEnable run once all of them exist.</summary>
        public static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building == 0)
                foreach (var g in Objects.Where(g => g.transform.parent == null).ToList()) Refresh(g);
        }

        /// <summary>
        /// Takes an object out of the scene, as a prefab asset is: it does not run and is not found, and
        /// Instantiate makes live copies of it.
        /// </summary>
        public static GameObject Prefab(GameObject asset)
        {
            foreach (var t in asset.transform.SelfAndDescendants()) Objects.Remove(t.gameObject);
            return asset;
        }

        /// <summary>Runs one frame of dt seconds (unscaled).</summary>
        public static void Step(float dt = 1f / 60f)
        {
            Time.Advance(dt);
            // As in Unity, a script's Start comes before its first physics step and its first Update.
            foreach (var b in Live())
                if (!b.started && b.live && !Doomed(b)) { b.started = true; Call(b, "Start"); }
            fixedTime += Time.deltaTime;
            while (fixedTime >= Time.fixedDeltaTime)
            {
                fixedTime -= Time.fixedDeltaTime;
                foreach (var b in Live()) if (b.started && b.live) Call(b, "FixedUpdate");
                SendContacts();
            }
            foreach (var b in Live()) if (b.started && b.live) Call(b, "Update");
            RunInvokes();
            RunCoroutines();
            foreach (var b in Live()) if (b.started && b.live) Call(b, "LateUpdate");
            EndOfFrame();
        }

        /// <summary>Runs frames for the given number of seconds.</summary>
        public static void Run(float seconds, float dt = 1f / 60f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) Step(dt);
        }

        // An object whose destruction is due, as one destroyed in its Awake, runs no Start and so no Update.
        static bool Doomed(Behaviour b) => destroys.Any(d => d.time <= Time.time &&
            !d.target.destroyed &&
            (d.target == (object)b || d.target is GameObject g && g.transform.SelfAndDescendants().Contains(b.owner.transform)));

        // ----- Physics messages -----
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // After each physics step, as Unity does: two enabled colliders on active objects, at least one of
        // them under a Rigidbody (and not both under the same one), that begin to overlap get
        // OnTriggerEnter (either one a trigger) or OnCollisionEnter; triggers get OnTriggerStay while they go on.
        static void SendContacts()
        {
            var colliders = Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled)
                .Select(c => (c, body: c.GetComponentInParent<Rigidbody>())).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, ra) = colliders[i];
                    var (b, rb) = colliders[j];
                    if (ra == null && rb == null || ra == rb || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    bool trigger = a.isTrigger || b.isTrigger, began = !touching.Contains((a, b));
                    if (!began && !trigger) continue;
                    // Only OnTriggerEnter, OnTriggerStay and OnCollisionEnter are ever sent. A
                    // pair that stops overlapping gets no OnTriggerExit or OnCollisionExit, and a
                    // non-trigger pair that stays in contact gets no OnCollisionStay. Unity sends
                    // all of these.
                    string message = trigger ? (began ? "OnTriggerEnter" : "OnTriggerStay") : "OnCollisionEnter";
                    Contact(a, ra, message, trigger ? (object)b : new Collision { collider = b });
                    Contact(b, rb, message, trigger ? (object)a : new Collision { collider = a });
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        // To the collider's scripts, and to its Rigidbody's where that is another object.
        static void Contact(Collider c, Rigidbody body, string message, object other)
        {
            if (!c.owner.activeInHierarchy) return;
            Send(c.owner, message, other);
            if (body != null && body.owner != c.owner && body.owner.activeInHierarchy) Send(body.owner, message, other);
        }

        /// <summary>Sends an engine message (OnApplicationFocus, OnApplicationQuit...) to every script of an object.</summary>
        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed) Call(b, message, args);
        }

        /// <summary>Sends a message to every live script, as the player does with OnApplicationFocus.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (var b in Live()) Call(b, message, args);
        }

        static List<Behaviour> Live() => Objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<Behaviour>()).Where(b => b.live && !b.destroyed).ToList();

        internal static MethodInfo FindMethod(Type type, string name, int args = 0)
        {
            if (methods.TryGetValue((type, name, args), out var found)) return found;
            for (var t = type; t != null && found == null && t != typeof(Behaviour); t = t.BaseType)
            {
                var all = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name).ToList();
                found = all.FirstOrDefault(m => m.GetParameters().Length == args) ?? all.FirstOrDefault(m => m.GetParameters().Length == 0);
            }
            return methods[(type, name, args)] = found;
        }

        /// <summary>Calls a script's method by name; an exception is logged and the frame goes on.</summary>
        internal static bool Call(Behaviour b, string name, params object[] args)
        {
            var m = FindMethod(b.GetType(), name, args.Length);
            if (m == null) return false;
            try
            {
                var result = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine && b is MonoBehaviour mb) StartCoroutine(mb, routine, null);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        internal static void Refresh(Behaviour b)
        {
            if (building > 0 || b.destroyed || b.owner == null) return;
            bool active = b.owner.activeInHierarchy;
            if (active && !b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
                if (b.destroyed) return;
                active = b.owner.activeInHierarchy;
            }
            bool shouldLive = active && b.enabled && b.awoken;
            if (shouldLive && !b.live) { b.live = true; Call(b, "OnEnable"); }
            else if (!shouldLive && b.live) { b.live = false; Call(b, "OnDisable"); }
            if (!b.owner.activeInHierarchy) StopCoroutines(b, c => true);
        }

        internal static void Refresh(GameObject g)
        {
            if (building > 0 || g.destroyed) return;
            foreach (var t in g.transform.SelfAndDescendants().ToList())
                foreach (var b in t.gameObject.components.OfType<Behaviour>().ToList()) Refresh(b);
        }

        // ----- Invoke -----
        class Invocation { public MonoBehaviour target; public string name; public float due, repeat; }

        internal static void AddInvoke(MonoBehaviour b, string name, float time, float repeat)
        {
            if (FindMethod(b.GetType(), name) == null)
            {
                Debug.LogError($"Trying to Invoke method: {b.GetType().Name}.{name} couldn't be called.");
                return;
            }
            invokes.Add(new Invocation { target = b, name = name, due = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvokes(MonoBehaviour b, string name) => invokes.RemoveAll(i => i.target == (object)b && (name == null || i.name == name));
        internal static bool Invoking(MonoBehaviour b, string name) => invokes.Exists(i => i.target == (object)b && i.name == name);

        static void RunInvokes()
        {
            foreach (var i in invokes.ToList())
            {
                if (!invokes.Contains(i) || i.due > Time.time) continue;
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                if (i.repeat < 0) invokes.Remove(i);
                else i.due = Math.Max(i.due + i.repeat, Time.time + 1e-6f);
                Call(i.target, i.name);
            }
        }

        // ----- Coroutines -----
        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine, string name)
        {
            if (!b.owner.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{b.name}' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = b, methodName = name };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(Behaviour b, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(c => c.owner == (object)b && which(c)).ToList()) { c.done = true; coroutines.Remove(c); }
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); moved = false; c.stack.Clear(); }
                if (c.done) return;
                if (!moved)
                {
                    if (c.stack.Count > 0) c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; coroutines.Remove(c); return; }
                    continue;
                }
                var current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                // Any yielded value other than a nested routine, another coroutine, an
                // AsyncOperation or WaitForSeconds simply waits for the next frame's coroutine
                // pass. Unity resumes its own yield instructions at their own points, such as
                // after the next physics step or at the end of the same frame.
                c.waitFor = current;
                c.resumeFrame = Time.frameCount + 1;
                c.resumeAt = current is WaitForSeconds w ? Time.time + w.seconds : 0;
                return;
            }
        }

        static void RunCoroutines()
        {
            foreach (var c in coroutines.ToList())
            {
                if (c.done || c.owner.destroyed || Time.frameCount < c.resumeFrame || Time.time < c.resumeAt) continue;
                if (c.waitFor is Coroutine other && !other.done) continue;
                if (c.waitFor is AsyncOperation op && !op.isDone) continue;
                Advance(c);
            }
        }

        // ----- Destroy and Instantiate -----
        internal static void ScheduleDestroy(Object target, float time) => destroys.Add((target, time));

        internal static void DestroyNow(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                var root = g.transform;
                foreach (var t in root.SelfAndDescendants().Reverse().ToList())
                {
                    foreach (var c in t.owner.components.ToList()) DestroyComponent(c);
                    t.owner.destroyed = true;
                    Objects.Remove(t.owner);
                }
                root.Detach();
            }
            else if (target is Component c && !(c is Transform)) { DestroyComponent(c); c.owner.components.Remove(c); }
            else target.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is Behaviour b)
            {
                if (b.live) { b.live = false; Call(b, "OnDisable"); }
                if (b.awoken) Call(b, "OnDestroy");
                StopCoroutines(b, x => true);
                if (b is MonoBehaviour mb) CancelInvokes(mb, null);
            }
            c.destroyed = true;
        }

        internal static Object Clone(Object original)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            building++;
            try
            {
                var copy = CopyTree(source.transform, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map.Where(p => p.Value is Component && !(p.Value is Transform)))
                    Remap((Component)pair.Value, map);
            }
            finally { building--; }
            var root = (GameObject)map[source];
            Refresh(root);
            return map[original];
        }

        static GameObject CopyTree(Transform source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.gameObject.activeSelf) { tag = source.gameObject.tag };
            go.transform.localPosition = source.localPosition;
            go.transform.localRotation = source.localRotation;
            go.transform.localScale = source.localScale;
            map[source.gameObject] = go;
            map[source] = go.transform;
            foreach (var c in source.gameObject.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var copy = c is MonoBehaviour ? CopyScript(c, go) : c.CloneFor(go);
                go.AddCopy(copy);
                map[c] = copy;
            }
            foreach (var child in source.children.ToList()) CopyTree(child, map).transform.SetParent(go.transform, false);
            return go;
        }

        // A script is made anew, and only what Unity serializes is copied: public fields and those
        // marked [SerializeField]; the rest keep the values the script's initializers give them.
        static Component CopyScript(Component source, GameObject target)
        {
            var copy = (Behaviour)Activator.CreateInstance(source.GetType(), true);
            copy.owner = target;
            copy.enabled = ((Behaviour)source).enabled;
            for (var t = source.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                        f.SetValue(copy, f.GetValue(source));
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (v is Array a)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                    // A list or dictionary (an Animator's parameters, say) is the copy's own, not shared.
                    else if (v is ICollection && v.GetType().IsGenericType) f.SetValue(c, Activator.CreateInstance(v.GetType(), v));
                }
        }

        // ----- Scenes and the end of the frame -----
        internal static bool InBuild(int index, string name = null)
        {
            if (index >= 0 && index < Scenes.Length) return true;
            Debug.LogError($"Scene '{name ?? index.ToString()}' couldn't be loaded because it has not been added to the build settings.");
            return false;
        }
        internal static void RequestScene(int index, string name = null)
        {
            if (InBuild(index, name)) pendingScene = index;
        }

        static void Swap(int index)
        {
            foreach (var g in Objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) DestroyNow(g);
            invokes.RemoveAll(i => i.target.destroyed);
            currentScene = index;
            RenderSettings.Reset();
            Build(() => SceneBuilder?.Invoke(index));
            SceneLoaded?.Invoke(index);
        }

        static void EndOfFrame()
        {
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.target);
            }
            if (pendingAsync != null)
            {
                var op = pendingAsync;
                // An asynchronous load reaches 0.9 at the end of the frame in which it is pending.
                // If activation is allowed, the scene swaps at the next frame's end, whatever its
                // size. In Unity the load takes as long as the loading itself.
                if (op.progress < 0.9f) op.progress = 0.9f;
                else if (op.allowSceneActivation)
                {
                    pendingAsync = null;
                    Swap(op.sceneIndex);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            if (pendingScene is int next)
            {
                pendingScene = null;
                Swap(next);
            }
            Input.EndFrame();
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal int resumeFrame;
        internal float resumeAt;
        internal bool done;
        internal bool Runs(IEnumerator routine) => stack.Contains(routine);
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int sceneIndex;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}
