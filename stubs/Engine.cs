// Plain stand-in for the Unity engine: the host's loop that runs one frame at a time (no rendering).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 1f / 60f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// An object kept out of the scene, to be copied by Instantiate.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// A new launch: no objects, time, input and random numbers as at start-up.
        public static void Reset()
        {
            objects.Clear(); doomed.Clear(); coroutines.Clear(); touching.Clear();
            Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f;
            Random.rng = new System.Random(1);
            AudioListener.volume = 1f;
            Input.anyKeyDown = false; Input.touchCount = 0;
            SceneManagement.SceneManager.Clear();
        }

        public static void Frame()
        {
            // A fixed 1/60 second scaled by timeScale, not the measured frame time that Unity
            // gives.
            Time.deltaTime = Step * Time.timeScale;
            foreach (Component c in Live<Component>().Where(c => !c.awoken))
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            foreach (Behaviour b in Live<Behaviour>().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (Behaviour b in Live<Behaviour>().Where(b => b.started))
                if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
                if (!objects.Contains(c.owner.gameObject) || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (c.routine.Current is WaitForSeconds w && (w.left -= Time.deltaTime) > 0) continue;
                else if (!c.routine.MoveNext()) coroutines.Remove(c);
            Triggers();
            objects.RemoveAll(g => Doomed(g.transform));
            doomed.Clear();
            Input.anyKeyDown = false; Input.touchCount = 0;
            Debug.NextFrame();
            SceneManagement.SceneManager.LoadPending();
        }

        /// Runs the frames of the given seconds of real time.
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += Step) Frame();
        }

        internal static void Unload()
        {
            objects.RemoveAll(g => !Root(g).keep);
        }

        static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

        static bool Doomed(Transform t) => t != null && (doomed.Contains(t.gameObject) || Doomed(t.parent));

        static List<T> Live<T>() where T : Component =>
            objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

        static void Triggers()
        {
            // Every pair of enabled boxes on active objects is tested, whether or not either has a
            // Rigidbody2D or is marked as a trigger; Unity sends OnTriggerEnter2D only where one
            // collider is a trigger and a Rigidbody2D is involved.
            BoxCollider2D[] boxes = Live<BoxCollider2D>().Where(b => b.enabled).OrderBy(b => b.id).ToArray();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                    if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToArray())
            {
                Send(a.gameObject, "OnTriggerEnter2D", b);
                Send(b.gameObject, "OnTriggerEnter2D", a);
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToArray())
            {
                if (objects.Contains(a.gameObject)) Send(a.gameObject, "OnTriggerExit2D", b);
                if (objects.Contains(b.gameObject)) Send(b.gameObject, "OnTriggerExit2D", a);
            }
            touching = now;
        }

        static void Send(GameObject target, string message, Collider2D other)
        {
            foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToArray()) Send(m, message, other);
        }

        static void Send(Component target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try { method.Invoke(target, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
        }
    }
}
