// The host side of the Unity stand-in: what Unity's player loop, scene loading, input and physics
// contacts would do, driven by the example program and the tests. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Builds scene N: creates its objects and sets their fields (a Unity scene file's part).</summary>
        public static Action<int> SceneBuilder;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(GameObject obj, float time)> destroys = new List<(GameObject, float)>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static int activeScene, pendingScene = -1, frame;
        static List<MonoBehaviour> waking;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The live, active scene objects in creation order.</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed && o.activeSelf).ToList();

        /// <summary>Starts the program anew at scene N: every object, timer and tween is dropped.</summary>
        public static void Load(int index)
        {
            foreach (var o in objects.ToList())
                Kill(o);
            timers.Clear();
            destroys.Clear();
            Tween.all.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Build(index);
        }

        /// <summary>A prefab: an object outside the scene, never updated, copied by Instantiate.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        public static void Press(float x, float y)
        {
            Move(x, y);
            Input.down = true;
        }

        public static void Move(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);
        public static void Release() => Input.up = true;
        public static void Contact(GameObject a, GameObject b) => Collide(a, b, "OnCollisionEnter2D");
        public static void Part(GameObject a, GameObject b) => Collide(a, b, "OnCollisionExit2D");

        static void Collide(GameObject a, GameObject b, string message)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var c in Live().Where(c => c.gameObject == self))
                    Call(c, message, new Collision2D { gameObject = other });
        }

        /// <summary>
        /// Each message here runs once per frame, OnGUI included, while Unity calls OnGUI at least
        /// twice a frame, once per GUI event.
        /// </summary>
        public static void Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Live())
                if (!b.started && Alive(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            // FixedUpdate once a frame: the stand-in has no physics step of its own.
            foreach (var message in new[] { "FixedUpdate", "Update", "OnGUI" })
                foreach (var b in Live())
                    if (b.started && Alive(b))
                        Call(b, message);
            Tween.Step();
            foreach (var t in timers.ToList())
                if (t.frame < frame && Time.time >= t.time)
                {
                    timers.Remove(t);
                    if (t.routine != null)
                        Resume(t);
                    else if (t.owner != null)
                        Call(t.owner, t.method);
                }
            DestroyDue();
            if (pendingScene >= 0)
            {
                foreach (var o in objects.Where(o => !o.keep).ToList())
                    Kill(o);
                Build(pendingScene);
            }
            Input.down = Input.up = false;
        }

        static void Build(int index)
        {
            pendingScene = -1;
            activeScene = index;
            waking = new List<MonoBehaviour>();
            SceneBuilder(index);
            var all = waking;
            waking = null;
            foreach (var b in all)
                Wake(b);
            DestroyDue();
        }

        static void DestroyDue()
        {
            foreach (var d in destroys.ToList())
                if (Time.time >= d.time)
                {
                    destroys.Remove(d);
                    Kill(d.obj);
                }
        }

        static void Kill(GameObject o)
        {
            // No OnDisable or OnDestroy is sent here; Unity sends OnDestroy to the components of a
            // destroyed object that had been active.
            o.destroyed = true;
            o.components.ForEach(c => c.destroyed = true);
            objects.Remove(o);
            behaviours.RemoveAll(b => ReferenceEquals(b.gameObject, o));
            timers.RemoveAll(t => ReferenceEquals(t.owner.gameObject, o));
        }

        static List<MonoBehaviour> Live() => behaviours.Where(Alive).ToList();
        internal static bool Alive(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeSelf;

        internal static Component Add(GameObject go, Component c, bool wake)
        {
            c.gameObject = go;
            go.components.Add(c);
            if (!go.prefab && c is MonoBehaviour b)
            {
                behaviours.Add(b);
                if (waking != null)
                    waking.Add(b);
                else if (wake)
                    Wake(b);
            }
            return c;
        }

        // Awake once the object is active, then OnEnable while the component is enabled.
        internal static void Wake(MonoBehaviour b)
        {
            if (waking != null || b.destroyed || !b.gameObject.activeSelf)
                return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled)
                Call(b, "OnEnable");
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            var map = new Dictionary<object, object> { [original] = copy };
            var made = original.components.Select(c => (c, n: c is Transform ? copy.transform : (Component)Activator.CreateInstance(c.GetType()))).ToList();
            made.ForEach(p => map[p.c] = p.n);
            // Only public fields are copied, while Unity's Instantiate also copies private
            // [SerializeField] fields.
            foreach (var (c, n) in made)
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    f.SetValue(n, Remap(f.GetValue(c), map));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var (_, n) in made.Where(p => p.n != copy.transform))
                Add(copy, n, false);
            copy.SetActive(original.activeSelf);
            copy.components.OfType<MonoBehaviour>().ToList().ForEach(Wake);
            return copy;
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value is Array a)
            {
                var b = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++)
                    b.SetValue(Remap(a.GetValue(i), map), i);
                return b;
            }
            // Arrays get new copies, but a List or other object stays shared with the original,
            // while Unity gives a clone its own copy of serialized lists.
            return value != null && map.TryGetValue(value, out var m) ? m : value;
        }

        /// <summary>Calls a message method of the component, public or not; an exception is written to standard error.</summary>
        internal static object Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
            {
                // A method is found only with as many parameters as args, so an OnCollisionEnter2D
                // written without its Collision2D is never called; Unity calls it either way.
                for (var t = b.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            try
            {
                return m?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }

        // Runs a coroutine to its next yield: WaitForSeconds waits on scaled time, anything else a frame.
        internal static void Resume(Timer t)
        {
            if (!Alive(t.owner) || t.routine == null)
                return;
            try
            {
                if (!t.routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return;
            }
            t.time = Time.time + (t.routine.Current is WaitForSeconds w ? w.seconds : 0);
            t.frame = frame;
            timers.Add(t);
        }

        internal class Timer
        {
            public readonly MonoBehaviour owner;
            public float time;
            public int frame = Host.frame;
            public string method;
            public IEnumerator routine;

            public Timer(MonoBehaviour owner, float time)
            {
                this.owner = owner;
                this.time = time;
            }
        }
    }
}
