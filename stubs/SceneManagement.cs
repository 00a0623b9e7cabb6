// Plain stand-in for the Unity engine: scenes are registered with the code that builds them.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active;
        static int pending = -1;
        static AsyncOperation operation;

        /// Registers a scene under the next build index.
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => pending = scenes.FindIndex(s => s.name == sceneName);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
            return operation = new AsyncOperation();
        }

        internal static void Clear()
        {
            scenes.Clear();
            pending = -1;
            operation = null;
        }

        /// At the end of a frame: every object but the DontDestroyOnLoad ones goes, then the scene is built.
        internal static void LoadPending()
        {
            if (pending < 0) return;
            var (name, build) = scenes[pending];
            pending = -1;
            Engine.Unload();
            active = new Scene { name = name };
            build();
            if (operation != null) { operation.progress = 1f; operation.isDone = true; operation = null; }
        }
    }
}
