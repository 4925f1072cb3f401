// Stand-in for the uSequencer plug-in (WellFired.USEventBase): only the members the game's scripts call.
using UnityEngine;

namespace WellFired
{
    public abstract class USEventBase : MonoBehaviour
    {
        public USSequencer Sequence { get { return GetComponentInParent<USSequencer>(); } }

        /// <summary>The sequence's time at which the event fires.</summary>
        public float FireTime;

        public abstract void FireEvent();

        public abstract void ProcessEvent(float runningTime);
    }
}
