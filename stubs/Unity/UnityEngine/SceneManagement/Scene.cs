// Stand-in for the Unity engine (UnityEngine.SceneManagement.Scene): a loaded scene is a name; its roots are the
// root objects made while it was the active scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string sceneName;

        internal Scene(string name)
        {
            sceneName = name;
        }

        public string name
        {
            get { return sceneName; }
        }

        public bool isLoaded
        {
            get { return sceneName != null && SceneManager.IsLoaded(sceneName); }
        }

        public GameObject[] GetRootGameObjects()
        {
            string n = sceneName;
            return System.Array.FindAll(EngineHost.Roots, g => g.sceneName == n);
        }
    }
}
