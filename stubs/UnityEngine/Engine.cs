// A stand-in for the Unity engine (its 4.x API), not the engine: the objects and components that the
// game's scripts call, and a small host that keeps the loaded level, its prefabs and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>A fresh copy of a prefab; references between its own parts point to the copy's parts.</summary>
        public static Object Instantiate(Object original)
        {
            // A component passed in throws on this cast, while Unity's Instantiate also accepts a
            // component, copies its object and returns the matching component.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)");
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            var parts = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
            foreach (var c in source.components)
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
                parts[c] = k;
            }
            foreach (var k in copy.components)
                for (var t = k.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(k) is object v && parts.TryGetValue(v, out var part))
                            f.SetValue(k, part);
            foreach (var k in copy.components.ToList())
                k.Send("Awake");
            return copy;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only whole objects work here: a component throws on the cast, while Unity's Destroy
            // removes just that component.
            Host.doomed.Add((GameObject)obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>The engine's messages are methods, private ones too, found by name.</summary>
        internal void Send(string message, params object[] args)
        {
            var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool alive = true;

        /// <summary>A new object belongs to the loaded level.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
        }

        public Transform transform { get; } = new Transform();
        public Renderer renderer => GetComponent<Renderer>();
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            // Awake is sent even when the object is inactive, unlike Unity, which waits until the
            // object becomes active.
            c.Send("Awake");
            return c;
        }

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
    }

    /// <summary>No hierarchy: the local rotation is the rotation.</summary>
    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 target)
        {
            var d = target - position;
            eulerAngles = new Vector3(Quaternion.Deg(Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Quaternion.Deg(Math.Atan2(d.x, d.z)), 0);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The host runs sixty frames a second of game time.</summary>
        public static float deltaTime => timeScale / 60;
    }

    public static class Resources
    {
        /// <summary>
        /// The type argument is ignored, and the path only looks up prefabs the host registered.
        /// Unity loads from a Resources folder and gives null when the asset is not of that type.
        /// </summary>
        public static Object Load(string path, Type type) => Host.prefabs.GetValueOrDefault(path);
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>Clears the loaded level's objects and runs the builder that the host registered.</summary>
        public static void LoadLevel(string name)
        {
            foreach (var g in Host.objects)
                g.alive = false;
            Host.objects.Clear();
            loadedLevelName = name;
            Host.levels[name]();
        }
    }

    /// <summary>What the host program does: levels and prefabs that it registers, the loaded level's
    /// objects, and the frame loop with its trigger spheres.</summary>
    public static class Host
    {
        public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static IEnumerable<Component> Live() =>
            objects.ToList().SelectMany(g => g.components.ToList()).Where(c => c.gameObject.alive && c.gameObject.activeSelf);

        /// <summary>One frame in the engine's order: Start, then, while time runs, FixedUpdate and the
        /// triggers; then Update and LateUpdate.</summary>
        public static void Frame()
        {
            foreach (var c in Live().Where(c => !c.started))
            {
                c.started = true;
                c.Send("Start");
            }
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs once per frame here. Unity runs it on its own fixed timestep,
                // zero or more times a frame.
                Send("FixedUpdate");
                var colliders = Live().OfType<Collider>().ToList();
                var now = new HashSet<(Collider, Collider)>();
                for (int i = 0; i < colliders.Count; i++)
                    for (int j = i + 1; j < colliders.Count; j++)
                        if ((colliders[i].transform.position - colliders[j].transform.position).magnitude < colliders[i].radius + colliders[j].radius)
                            now.Add((colliders[i], colliders[j]));
                // Only Enter and Stay are sent. A pair that stops overlapping gets no
                // OnTriggerExit, which Unity would send.
                foreach (var (a, b) in now)
                {
                    var message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                    Tell(a.gameObject, message, b);
                    Tell(b.gameObject, message, a);
                }
                touching = now;
            }
            Send("Update");
            Send("LateUpdate");
            foreach (var g in doomed)
            {
                g.alive = false;
                objects.Remove(g);
            }
            doomed.Clear();
        }

        static void Send(string message)
        {
            foreach (var c in Live().Where(c => c.started))
                c.Send(message);
        }

        static void Tell(GameObject g, string message, Collider other)
        {
            foreach (var c in g.components.ToList())
                if (g.alive && g.activeSelf)
                    c.Send(message, other);
        }
    }
}
