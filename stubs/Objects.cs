// A plain stand-in of the Unity engine (objects, components, messages), written from the game's call
// sites so that its scripts build and run without Unity. It is not Unity: no rendering, physics or audio.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(GameObject obj, float t = 0) => Host.destroys.Add((obj, Time.time + t));
        public static void DontDestroyOnLoad(GameObject obj) => obj.keep = true;
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Host.Clone(original, position, rotation);
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool prefab;
        internal bool keep;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            if (!prefab)
                Host.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new() => (T)Host.Add(this, new T(), true);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;

        public static GameObject Find(string name) => Host.Objects.FirstOrDefault(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.Objects.FirstOrDefault(o => o.tag == tag);

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            if (value)
                foreach (var b in components.OfType<MonoBehaviour>().ToList())
                    Host.Wake(b);
        }

        public void SendMessage(string methodName)
        {
            foreach (var b in components.OfType<MonoBehaviour>().Where(Host.Alive).ToList())
                Host.Call(b, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Host.timers.Add(new Host.Timer(this, Time.time + time) { method = methodName });
        public void StartCoroutine(string methodName) => Host.Resume(new Host.Timer(this, 0) { routine = (IEnumerator)Host.Call(this, methodName) });
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        // No transform hierarchy: local and world coordinates are the same.
        public Vector3 localPosition { get => position; set => position = value; }
        /// <summary>
        /// This stub has only a setter, so reading eulerAngles does not compile, unlike Unity,
        /// which also has a getter.
        /// </summary>
        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { set => rotation = Quaternion.Euler(value); }

        /// <summary>
        /// Parenting is ignored in this stub, so the transform never follows the new parent, unlike
        /// Unity, where it moves with its parent.
        /// </summary>
        public void SetParent(Transform p) { }
        public void Rotate(Vector3 eulers, Space relativeTo) => rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += relativeTo == Space.Self ? rotation * translation : translation;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }

    public enum Space { World, Self }
}
