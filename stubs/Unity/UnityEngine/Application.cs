// Stand-in for the Unity engine (UnityEngine.Application): only the members the game's scripts call.
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// Only sets the flag: no OnApplicationQuit message goes out, while Unity sends it to the
        /// scene's scripts before quitting.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.WindowsPlayer; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static string loadedLevelName
        {
            get { return SceneManagement.SceneManager.ActiveSceneName; }
        }

        public static string persistentDataPath
        {
            get { return PlayerData.Folder("Persistent"); }
        }

        public static string temporaryCachePath
        {
            get { return PlayerData.Folder("Cache"); }
        }

        public static string streamingAssetsPath
        {
            get { return PlayerData.Folder("StreamingAssets"); }
        }

        // No browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            EngineHost.QuitRequested = true;
        }
    }
}
