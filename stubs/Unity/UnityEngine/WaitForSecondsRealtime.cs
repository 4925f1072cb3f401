// Stand-in for the Unity engine (UnityEngine.WaitForSecondsRealtime): waits on the unscaled clock.
namespace UnityEngine
{
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;

        public WaitForSecondsRealtime(float time)
        {
            until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup + 0.0001f < until; }
        }
    }
}
