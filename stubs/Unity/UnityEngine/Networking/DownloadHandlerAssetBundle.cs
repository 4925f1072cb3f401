// Stand-in for the Unity engine (UnityEngine.Networking.DownloadHandlerAssetBundle): the downloaded bundle.
namespace UnityEngine.Networking
{
    public static class DownloadHandlerAssetBundle
    {
        public static AssetBundle GetContent(UnityWebRequest www)
        {
            if (!www.isDone || www.error != null)
                return null;
            return new AssetBundle(www.download.data);
        }
    }
}
