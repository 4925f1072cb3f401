// Stand-in for the Unity engine (UnityEngine.AssetBundle): the downloaded bytes are kept but not read; the assets
// asked for are blank placeholders, as for Resources.
namespace UnityEngine
{
    public class AssetBundle : Object
    {
        byte[] data;

        internal AssetBundle(byte[] data)
        {
            this.data = data;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return Placeholders.Make(typeof(T), name) as T;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            data = null;
        }
    }
}
