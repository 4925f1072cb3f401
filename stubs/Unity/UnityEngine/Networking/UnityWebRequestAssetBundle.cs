// Stand-in for the Unity engine (UnityEngine.Networking.UnityWebRequestAssetBundle): a bundle download kept in
// the cache folder.
namespace UnityEngine.Networking
{
    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc)
        {
            return new UnityWebRequest(uri, (int)version);
        }
    }
}
