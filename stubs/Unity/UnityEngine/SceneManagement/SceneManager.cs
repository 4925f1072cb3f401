// Stand-in for the Unity engine (UnityEngine.SceneManagement.SceneManager): scenes are not written; loading a
// scene makes a root object named after it carrying the game's component of that class name, if there is one.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        sealed class PendingLoad
        {
            public string name;
            public LoadSceneMode mode;
            public AsyncOperation operation;
        }

        static readonly List<PendingLoad> pending = new List<PendingLoad>();
        static readonly List<string> loaded = new List<string>();
        static string activeScene = "";

        internal static string ActiveSceneName
        {
            get { return activeScene; }
        }

        internal static bool IsLoaded(string name)
        {
            return loaded.Contains(name);
        }

        // Loads at the start of the next frame, as the engine does.
        public static void LoadScene(string sceneName)
        {
            pending.Add(new PendingLoad { name = sceneName, mode = LoadSceneMode.Single });
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            pending.Add(new PendingLoad { name = sceneName, mode = mode, operation = op });
            return op;
        }

        public static Scene GetSceneByName(string name)
        {
            return loaded.Contains(name) ? new Scene(name) : new Scene();
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded)
                return false;
            activeScene = scene.name;
            return true;
        }

        public static bool UnloadScene(string sceneName)
        {
            if (!loaded.Remove(sceneName))
                return false;
            foreach (GameObject root in EngineHost.Roots)
            {
                if (root.sceneName == sceneName)
                    EngineHost.DestroyNow(root);
            }
            if (activeScene == sceneName)
                activeScene = loaded.Count > 0 ? loaded[loaded.Count - 1] : "";
            return true;
        }

        /// <summary>
        /// There is no check here, while Unity accepts only a root object and a valid loaded scene
        /// and throws otherwise.
        /// </summary>
        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            go.sceneName = scene.name;
        }

        internal static void RunPendingLoads()
        {
            while (pending.Count > 0)
            {
                PendingLoad load = pending[0];
                pending.RemoveAt(0);
                Load(load.name, load.mode);
                if (load.operation != null)
                {
                    load.operation.progress = 1f;
                    load.operation.isDone = true;
                }
            }
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject root in EngineHost.Roots)
                {
                    if (!root.keepOnLoad)
                        EngineHost.DestroyNow(root);
                }
                loaded.Clear();
            }
            loaded.Remove(sceneName);
            loaded.Add(sceneName);
            string before = activeScene;
            activeScene = sceneName;
            GameObject go = new GameObject(sceneName);
            Type type = FindComponentType(sceneName);
            if (type != null)
                go.AddComponent(type);
            if (mode == LoadSceneMode.Additive)
                activeScene = loaded.Contains(before) ? before : sceneName;
        }

        internal static Type FindComponentType(string className)
        {
            Type found = null;
            try
            {
                Assembly.Load("Assembly-CSharp");
            }
            catch (Exception)
            {
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && t.Name == className && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                    {
                        if (a.GetName().Name == "Assembly-CSharp")
                            return t;
                        found = found ?? t;
                    }
                }
            }
            return found;
        }
    }
}
