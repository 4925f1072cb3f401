// Stand-in for the Unity engine (UnityEngine.AnimatorStateInfo): only the members the game's scripts call.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal AnimatorStateInfo(int hash)
        {
            fullPathHash = hash;
        }

        public int fullPathHash { get; }

        // No animation runs, so every state is already at its end.
        public float normalizedTime
        {
            get { return 1f; }
        }
    }
}
