// Stand-in for the Unity engine (UnityEngine.AnimationClip): a blank placeholder.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }
}
