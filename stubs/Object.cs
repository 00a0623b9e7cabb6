// Plain stand-in for the Unity engine: objects, components and the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal int id = ++count;
        public string name;

        /// <summary>
        /// Unlike Unity, this stub ignores the rotation argument, keeps the original name without
        /// the "(Clone)" suffix, and copies only the root object's components, not its children.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
            copy.SetActive(original.activeSelf);
            copy.components.Clear();
            var map = new Dictionary<object, object> { [original] = copy };
            foreach (Component c in original.components)
            {
                Component clone = c.Clone();
                clone.awoken = clone.started = false;
                map[c] = clone;
                copy.components.Add(clone);
            }
            copy.transform = (Transform)map[original.transform];
            foreach (Component clone in copy.components)
                for (Type t = clone.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(clone) is object v && map.TryGetValue(v, out object to)) f.SetValue(clone, to);
            copy.transform.parent = null;
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            if (obj != null) Engine.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            var found = new List<T>();
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is T t) found.Add(t);
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;

        public GameObject(string name = "GameObject") : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            if (routine.MoveNext()) Engine.coroutines.Add(c);
            return c;
        }
    }

    public class WaitForSeconds
    {
        internal float left;
        public WaitForSeconds(float seconds) { left = seconds; }
    }

    public class Transform : Component
    {
        Transform up;
        Vector3 local;
        /// <summary>
        /// Unlike Unity, where eulerAngles is a property derived from the rotation, this stub has a
        /// plain field tied to nothing.
        /// </summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => up;
            set { Vector3 p = position; up = value; position = p; }
        }

        /// <summary>
        /// Unlike Unity, world position here is just the parent's position plus the local offset;
        /// the parent's rotation and scale play no part.
        /// </summary>
        public Vector3 position
        {
            get => up == null ? local : up.position + local;
            set => local = up == null ? value : value - up.position;
        }

        /// Turns the position about the axis through point by angle degrees (Rodrigues' rotation).
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            // Unlike Unity's RotateAround, only the position moves here; the orientation,
            // eulerAngles included, is left as it was.
            float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            Vector3 k = axis / len, v = position - point;
            double a = angle * Math.PI / 180;
            float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
            float dot = k.x * v.x + k.y * v.y + k.z * v.z;
            var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            position = point + v * cos + cross * sin + k * (dot * (1 - cos));
        }
    }
}
