// Stand-in for the Unity engine (UnityEngine.Font): a blank placeholder.
namespace UnityEngine
{
    public class Font : Object
    {
    }
}
