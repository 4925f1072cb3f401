// Stand-in for the Unity engine (UnityEngine.Animator): no animation runs; the state asked for is kept.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        int stateHash;

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            stateHash = stateNameHash;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(stateHash);
        }
    }
}
