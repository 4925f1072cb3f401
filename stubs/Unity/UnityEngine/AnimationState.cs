// Stand-in for the Unity engine (UnityEngine.AnimationState): the state of one clip of an Animation.
namespace UnityEngine
{
    public class AnimationState
    {
        public AnimationClip clip { get; internal set; }
    }
}
