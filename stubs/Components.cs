// Plain stand-in for the Unity engine: the built-in components, input, saved settings and console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Overlaps(BoxCollider2D o)
        {
            Vector3 a = transform.position, b = o.transform.position;
            // Compares centres and sizes only; Unity's BoxCollider2D also takes the object's
            // scale, rotation and the collider's offset into account.
            return Math.Abs(a.x - b.x) * 2 < size.x + o.size.x && Math.Abs(a.y - b.y) * 2 < size.y + o.size.y;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position => transform.position;
        /// <summary>
        /// Moves at once; in Unity, MovePosition moves the body during the next physics update.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop;

        public void Play()
        {
            if (AudioListener.volume != 0f) Debug.Log("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Input
    {
        public static bool anyKeyDown;
        public static int touchCount;
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs => prefs ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Prefs.TryGetValue(key, out int v) && v == value) return;
            Prefs[key] = value;
            // Written to the file on every change, whereas Unity writes PlayerPrefs on quit or on
            // PlayerPrefs.Save.
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static void OpenURL(string url) => Debug.Log("open " + url);
    }

    public static class Debug
    {
        static HashSet<string> before = new HashSet<string>(), now = new HashSet<string>();

        /// Collapsed as the console does: a message logged the frame before too is not printed again.
        public static void Log(object message)
        {
            string line = message?.ToString() ?? "Null";
            if (now.Add(line) && !before.Contains(line)) Console.WriteLine(line);
        }

        internal static void NextFrame()
        {
            (before, now) = (now, before);
            now.Clear();
        }

        public static void LogWarning(object message) => Log(message);
    }

    public class AsyncOperation
    {
        public bool isDone;
        public float progress;
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class HideInInspector : Attribute { }
}
