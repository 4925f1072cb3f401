// Stand-in for the uSequencer plug-in (WellFired.AutoPlaySequence): only the members the game's scripts call.
using UnityEngine;

namespace WellFired
{
    public class AutoPlaySequence : MonoBehaviour
    {
        public USSequencer sequence;

        private bool mPlayed;

        private void Update()
        {
            if (mPlayed || sequence == null) return;
            mPlayed = true;
            sequence.Play();
        }
    }
}
