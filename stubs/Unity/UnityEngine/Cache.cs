// Stand-in for the Unity engine (UnityEngine.Cache): the cache folder (only read, never used further).
namespace UnityEngine
{
    public struct Cache
    {
    }
}
