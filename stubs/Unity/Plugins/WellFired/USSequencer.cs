// Stand-in for the uSequencer plug-in (WellFired.USSequencer): only the members the game's scripts call.
// Playing advances RunningTime each frame and fires the events whose time it passes; at Duration it stops and runs PlaybackFinished.
using UnityEngine;

namespace WellFired
{
    public class USSequencer : MonoBehaviour
    {
        public delegate void PlaybackDelegate(USSequencer sequencer);

        public PlaybackDelegate PlaybackFinished = delegate { };

        public float Duration = 3f;

        private float mRunningTime;
        private bool mIsPlaying;

        public float RunningTime { get { return mRunningTime; } set { mRunningTime = Mathf.Clamp(value, 0f, Duration); } }
        public bool IsPlaying { get { return mIsPlaying; } }

        public USTimelineContainer[] TimelineContainers { get { return GetComponentsInChildren<USTimelineContainer>(); } }
        public int TimelineContainerCount { get { return TimelineContainers.Length; } }

        public void Play() { mIsPlaying = true; }
        public void Pause() { mIsPlaying = false; }

        public void Stop()
        {
            mIsPlaying = false;
            mRunningTime = 0f;
        }

        public void SetPlaybackTime(float time) { RunningTime = time; }

        private void Update()
        {
            if (!mIsPlaying) return;
            float prev = mRunningTime;
            mRunningTime += Time.deltaTime;
            // The events of its timelines fire as the running time passes theirs (one at time 0 on the first frame).
            foreach (USEventBase e in GetComponentsInChildren<USEventBase>())
            {
                if (e.FireTime > mRunningTime || e.FireTime < prev || (e.FireTime == prev && prev > 0f)) continue;
                e.FireEvent();
                if (!mIsPlaying) return;
            }
            if (mRunningTime < Duration) return;
            mRunningTime = Duration;
            mIsPlaying = false;
            if (PlaybackFinished != null) PlaybackFinished(this);
        }
    }
}
