// Stand-in for UnityEngine.SceneManagement, written for this project. The host registers a builder
// for each scene name; LoadScene unloads every object not kept by DontDestroyOnLoad and runs the
// scene's builder, then Awake for what it made. Asked for inside a frame, the load takes effect
// at the frame's end; asked for by the host between frames, at once.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static Scene active;
        static string pending;

        public static void AddBuilder(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (!builders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (Engine.inFrame) pending = sceneName;
            else Load(sceneName);
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            string name = pending;
            pending = null;
            Load(name);
        }

        static void Load(string sceneName)
        {
            Engine.Unload();
            active = new Scene { name = sceneName };
            Engine.loading = true;
            try { builders[sceneName](); }
            finally { Engine.EndLoad(); }
        }

        internal static void Reset()
        {
            pending = null;
            active = new Scene();
        }
    }
}
