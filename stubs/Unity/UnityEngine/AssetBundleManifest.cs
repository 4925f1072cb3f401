// Stand-in for the Unity engine (UnityEngine.AssetBundleManifest): bundles are not read, so none has dependencies.
namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
        public string[] GetAllDependencies(string assetBundleName)
        {
            return new string[0];
        }
    }
}
