// Stand-in for the Unity engine (UnityEngine.Animation): no animation runs.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public WrapMode wrapMode { get; set; }

        public bool Play(string animation)
        {
            return true;
        }
    }
}
