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

        /// <summary>The state of the clip of that name, or null when there is no such clip.</summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationClip clip = GetClip(name);
                return clip != null ? new AnimationState { clip = clip } : null;
            }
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
