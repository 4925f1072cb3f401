// Stand-in for the Unity engine (UnityEngine.Animation): no animation runs.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public WrapMode wrapMode { get; set; }

        /// <summary>Clips are art: a model here carries none.</summary>
        public AnimationClip GetClip(string name)
        {
            return null;
        }

        public bool Play(string animation)
        {
            return true;
        }

        public void Stop()
        {
        }
    }
}
