// A stand-in for the Unity engine, written for this project: the loaded scene and its frames, which
// the host registers, loads and plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int>();
        public static Action<int> loaded;
        public static TextWriter log = Console.Out;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, float at)> destroys = new List<(GameObject, float)>();
        internal static int frame;
        internal static int? nextScene;
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public float wake;
        }

        // The active objects of the scene, in the order they were made.
        public static List<GameObject> Live() => objects.FindAll(o => o.activeInHierarchy);

        // An object that stays out of the scene, for Instantiate to copy.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        // A new run: no scene, no time, no saved values, no input.
        public static void Reset()
        {
            Clear();
            frame = 0;
            prefs.Clear();
            Input.Reset();
            Application.Reset();
        }

        public static void Load(int index)
        {
            Clear();
            scenes[index]();
            foreach (GameObject o in objects.ToArray())
                if (o.transform.parent == null) Activate(o);
            loaded?.Invoke(index);
        }

        static void Clear()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            destroys.Clear();
            routines.Clear();
            touching.Clear();
            nextScene = null;
        }

        public static void Frame()
        {
            frame++;
            // This runs one FixedUpdate per frame, and positions move by velocity times the same
            // 0.02 s. Unity may run none or several fixed steps in a frame, but 0.02 s is also its
            // default fixed step, so the two keep pace here.
            Tick("FixedUpdate");
            foreach (GameObject o in Live())
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body) o.transform.position += (Vector3)body.velocity * Time.deltaTime;
            }
            Triggers();
            // No LateUpdate follows, unlike Unity, which calls it on each enabled behaviour after
            // Update and the coroutines.
            Tick("Update");
            foreach (Routine r in routines.ToArray())
                if (!r.owner) routines.Remove(r);
                else if (frame >= r.frame && Time.time >= r.wake - 0.001f) Step(r);
            Visibility();
            foreach (var d in destroys.ToArray())
                if (d.at <= Time.time + 0.001f)
                {
                    destroys.Remove(d);
                    Remove(d.obj);
                }
            Input.EndFrame();
            if (nextScene is int next) Load(next);
        }

        // Awake the first time an object is active, OnEnable each time, for it and its children.
        internal static void Activate(GameObject o)
        {
            if (!o.inScene || !o.activeInHierarchy) return;
            foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                Call(b, "OnEnable");
            }
            foreach (Transform child in o.transform.children.ToArray()) Activate(child.gameObject);
        }

        // Start before a behaviour's first FixedUpdate or Update, then the message itself.
        static void Tick(string message)
        {
            foreach (GameObject o in Live())
                foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
                {
                    if (!o.activeInHierarchy || o.destroyed) break;
                    if (!b.started)
                    {
                        b.started = true;
                        Call(b, "Start");
                    }
                    Call(b, message);
                }
        }

        static void Triggers()
        {
            var colliders = new List<Collider2D>();
            foreach (GameObject o in Live()) colliders.AddRange(o.GetComponents<Collider2D>());
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    if (!a.GetComponent<Rigidbody2D>() && !b.GetComponent<Rigidbody2D>()) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    // Any overlap with a Rigidbody2D on either side counts as a trigger, since no
                    // isTrigger is checked. Unity sends OnTriggerEnter2D only when one of the two
                    // colliders is a trigger, and a collision message otherwise.
                    Send(a.gameObject, "OnTriggerEnter2D", b);
                    Send(b.gameObject, "OnTriggerEnter2D", a);
                }
            foreach (var (a, b) in touching)
                if (!now.Contains((a, b)) && a && b)
                {
                    Send(a.gameObject, "OnTriggerExit2D", b);
                    Send(b.gameObject, "OnTriggerExit2D", a);
                }
            touching = now;
        }

        static void Visibility()
        {
            Camera cam = Camera.main;
            if (!cam) return;
            foreach (GameObject o in Live())
            {
                Renderer r = o.GetComponent<Renderer>();
                if (!r) continue;
                Vector3 v = cam.WorldToViewportPoint(o.transform.position);
                if (v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1) r.seen = true;
                else if (r.seen)
                {
                    r.seen = false;
                    Send(o, "OnBecameInvisible");
                }
            }
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Transform child in o.transform.children) Remove(child.gameObject);
        }

        internal static void Send(GameObject o, string message, params object[] args)
        {
            foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>()) Call(b, message, args);
        }

        // Calls a behaviour's method by name, private too, when it takes these arguments. What it
        // throws is logged, and the frame goes on.
        internal static object Call(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null || m.GetParameters().Length != args.Length) return null;
            try
            {
                return m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                log.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) =>
            Step(new Routine { owner = owner, steps = steps });

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its time.
        static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.steps.MoveNext()) return;
            r.frame = frame + 1;
            r.wake = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            routines.Add(r);
        }
    }
}
