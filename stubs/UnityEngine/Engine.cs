// Stand-in for the Unity engine's player loop: not part of Unity's API, it is what the start
// (play/) and the tests drive. One frame is 1/60 s of game time: rigidbodies move, colliders touch,
// then Start, Update, Invoke and coroutines run, and destroys and scene loads take effect at the end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        private static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
        private static readonly Dictionary<(Type, string), (MethodInfo method, bool takesArgs)> methods = new Dictionary<(Type, string), (MethodInfo, bool)>();
        private static bool loading;
        private static int frame;

        /// <summary>Where messages, logs and exceptions are printed, as Unity's console would.</summary>
        public static Action<string> Log = Console.WriteLine;

        /// <summary>Every object in the scene, active or not (prefabs are not in the scene).</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
        public static IEnumerable<GameObject> ActiveObjects()
        {
            if (activeVersion != version) (active, activeVersion) = (objects.Where(g => g.activeInHierarchy).ToList(), version);
            return active;
        }

        // Bumped whenever an object joins, leaves, moves in the hierarchy or is (de)activated.
        internal static int version;
        private static int activeVersion = -1;
        private static List<GameObject> active;

        /// <summary>A template outside the scene: never updated nor found, copied by Instantiate.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        /// <summary>Forgets every object, pending call and contact and sets the clock back, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) DestroyNow(g);
            destroys.Clear();
            invokes.Clear();
            routines.Clear();
            contacts.Clear();
            ignored.Clear();
            Time.time = 0;
            Time.timeScale = 1;
        }

        /// <summary>Runs frames until the given game seconds have passed (at least one frame).</summary>
        public static void Run(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < n; i++) Step();
        }

        public static void Step()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            // Physics runs once per frame, before Start and Update, with this frame's deltaTime.
            // Unity steps physics in fixed steps, 0.02 s by default, apart from the frame rate.
            Physics();
            var behaviours = ActiveObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours)
                if (Runs(b) && !b.started) { b.started = true; Send(b, "Start"); }
            // This step sends no FixedUpdate or LateUpdate, both of which Unity sends to scripts.
            foreach (MonoBehaviour b in behaviours)
                if (Runs(b) && b.started) Send(b, "Update");
            foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList())
            {
                invokes.Remove(inv);
                if (!inv.target.destroyed) Send(inv.target, inv.method);
            }
            foreach (Routine r in routines.ToList()) r.Resume();
            EndOfFrame();
        }

        private static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>Carries out the destroys that are due and a requested scene load.</summary>
        public static void EndOfFrame()
        {
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            SceneManager.LoadPending();
        }

        // ---- messages ----

        private static (MethodInfo method, bool takesArgs) Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = (m, m != null && m.GetParameters().Length > 0);
        }

        /// <summary>Calls a message by name whatever its access; an exception is printed and the frame goes on.</summary>
        internal static void Send(MonoBehaviour target, string message, params object[] args)
        {
            var (m, takesArgs) = Find(target.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(target, takesArgs ? args : null);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                Log($"{inner.GetType().Name}: {inner.Message} (in {target.GetType().Name}.{message} on {target.name})");
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay) => invokes.Add((target, method, Time.time + delay));

        // ---- life cycle ----

        internal static void Added(Component c)
        {
            if (!loading && c is MonoBehaviour m && c.gameObject.activeInHierarchy) Wake(m);
        }

        private static void Wake(MonoBehaviour m)
        {
            if (m.awoken) return;
            m.awoken = true;
            Send(m, "Awake");
            if (m.enabled && !m.destroyed) Send(m, "OnEnable");
        }

        private static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        private static void WakeTree(GameObject go)
        {
            foreach (GameObject g in Tree(go).ToList())
                if (g.activeInHierarchy)
                    foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                        if (!m.awoken) Wake(m);
                        else if (m.enabled) Send(m, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            version++;
            bool now = go.activeInHierarchy;
            if (now == wasActive || loading) return;
            if (now) WakeTree(go);
            else
            {
                // Deactivation here only drops the coroutines of the tree's objects; Unity also
                // sends OnDisable to their enabled scripts.
                var tree = Tree(go).ToHashSet();
                routines.RemoveAll(r => tree.Contains(r.owner.gameObject));
            }
        }

        internal static void SetPrefab(GameObject go, bool prefab)
        {
            version++;
            foreach (GameObject g in Tree(go))
            {
                g.prefab = prefab;
                if (prefab) objects.Remove(g);
                else if (!objects.Contains(g)) objects.Add(g);
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj is null) return;
            destroys.Add((obj, Time.time + t));
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            version++;
            // Destroying sends no message here, whereas Unity calls OnDisable and OnDestroy on the
            // scripts being destroyed.
            if (obj is GameObject go)
            {
                go.transform.parent?.children.Remove(go.transform);
                foreach (GameObject g in Tree(go).ToList())
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                    objects.Remove(g);
                }
                routines.RemoveAll(r => r.owner.destroyed);
                invokes.RemoveAll(i => i.target.destroyed);
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>Destroys the scene's objects (all but those kept by DontDestroyOnLoad) and builds the next.</summary>
        internal static void Load(Action build)
        {
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) DestroyNow(g);
            destroys.RemoveAll(d => d.obj.destroyed);
            contacts.Clear();
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) WakeTree(g);
        }

        // ---- Instantiate: copies a hierarchy and its components' serialized fields ----

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            // The clone's root is always active here. In Unity a clone keeps the active state of
            // its original.
            copy.active = true;
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (!loading) WakeTree(copy);
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            foreach (Component c in source.components.Where(c => !c.destroyed))
            {
                if (c is Transform t)
                {
                    if (t.GetType() != typeof(Transform)) copy.AddComponent(t.GetType());
                    copy.transform.localPosition = t.localPosition;
                    copy.transform.rotation = t.rotation;
                    copy.transform.localScale = t.localScale;
                    map[t] = copy.transform;
                    continue;
                }
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children.ToList())
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.SetParent(copy.transform);
                cc.transform.localPosition = child.localPosition;
            }
            return copy;
        }

        private static readonly Assembly EngineAssembly = typeof(Engine).Assembly;

        // Engine types keep all their state; the game's scripts keep their public fields, as Unity serializes them.
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Scripts' private fields are never copied, even with [SerializeField], and
                    // Unity would copy those.
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly || !(f.IsPublic || t.Assembly == EngineAssembly)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object m) ? m : o;
                case Array a:
                    var copy = (Array)a.Clone();
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                    return copy;
                // Generic dictionaries are copied into clones, while Unity does not serialize
                // Dictionary fields at all.
                case IDictionary dict when value.GetType().IsGenericType:
                    var d = (IDictionary)Activator.CreateInstance(value.GetType());
                    foreach (DictionaryEntry e in dict) d[e.Key] = Remap(e.Value, map);
                    return d;
                case IList list when value.GetType().IsGenericType:
                    var l = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) l.Add(Remap(item, map));
                    return l;
                default:
                    return value;
            }
        }

        // ---- physics: velocity, navigation and circle colliders ----

        private static void Physics()
        {
            foreach (GameObject g in ActiveObjects())
            {
                var body = g.GetComponent<Rigidbody2D>();
                if (body != null && body.bodyType != RigidbodyType2D.Static)
                    g.transform.position += (Vector3)(body.velocity * Time.deltaTime);
                var agent = g.GetComponent<NavMeshAgent>();
                if (agent != null && agent.enabled && agent.hasDestination)
                    g.transform.position = Vector3.MoveTowards(g.transform.position, agent.destination, agent.speed * Time.deltaTime);
            }
            var colliders = ActiveObjects().SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var live = colliders.ToHashSet();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || ignored.Contains((a, b)) || ignored.Contains((b, a))) continue;
                    // Any two enabled circles that overlap get collision messages, even when
                    // neither has a Rigidbody2D, and nothing pushes them apart. Unity needs a
                    // Rigidbody2D on at least one of them and separates solid bodies.
                    bool touching = Vector2.Distance(a.transform.position, b.transform.position) < a.radius + b.radius;
                    bool had = contacts.Contains((a, b));
                    if (touching && !had) { contacts.Add((a, b)); Touch(a, b, "OnCollisionEnter2D"); }
                    else if (touching) Touch(a, b, "OnCollisionStay2D");
                    else if (had) { contacts.Remove((a, b)); Touch(a, b, "OnCollisionExit2D"); }
                }
            foreach (var pair in contacts.Where(p => !live.Contains(p.Item1) || !live.Contains(p.Item2)).ToList())
            {
                contacts.Remove(pair);
                if (live.Contains(pair.Item1)) Collide(pair.Item1, pair.Item2, "OnCollisionExit2D");
                if (live.Contains(pair.Item2)) Collide(pair.Item2, pair.Item1, "OnCollisionExit2D");
            }
        }

        private static void Touch(Collider2D a, Collider2D b, string message)
        {
            Collide(a, b, message);
            Collide(b, a, message);
        }

        private static void Collide(Collider2D self, Collider2D other, string message)
        {
            if (self.destroyed || !self.gameObject.activeInHierarchy) return;
            var collision = new Collision2D(other);
            foreach (MonoBehaviour m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (!m.destroyed) Send(m, message, collision);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(routine);
            routines.Add(r);
            r.Advance();
            return r.handle;
        }

        private class Routine
        {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public readonly Coroutine handle = new Coroutine();
            private float wakeAt;
            private int frameSeen;
            private Coroutine waitingFor;

            public void Resume()
            {
                if (frameSeen == frame || Time.time < wakeAt || (waitingFor != null && !waitingFor.done)) return;
                Advance();
            }

            public void Advance()
            {
                frameSeen = frame;
                waitingFor = null;
                while (stack.Count > 0)
                {
                    bool more;
                    try { more = stack.Peek().MoveNext(); }
                    catch (Exception e)
                    {
                        Log($"{e.GetType().Name}: {e.Message} (in coroutine of {owner.GetType().Name} on {owner.name})");
                        more = false;
                        stack.Clear();
                    }
                    if (!more) { if (stack.Count > 0) stack.Pop(); continue; }
                    object current = stack.Peek().Current;
                    if (current is IEnumerator nested) { stack.Push(nested); continue; }
                    if (current is WaitForSeconds w) wakeAt = Time.time + w.seconds;
                    waitingFor = current as Coroutine;
                    return;
                }
                handle.done = true;
                routines.Remove(this);
            }
        }
    }
}
