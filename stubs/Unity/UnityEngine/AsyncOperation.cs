// Stand-in for the Unity engine (UnityEngine.AsyncOperation): a coroutine waits until isDone.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        bool done;
        float doneProgress;
        // Set by work that finishes on its own (a download): asked each time.
        internal Func<bool> poll;
        internal Func<float> pollProgress;

        public bool isDone
        {
            get { return done || (poll != null && poll()); }
            internal set { done = value; }
        }

        public float progress
        {
            get { return pollProgress != null ? pollProgress() : doneProgress; }
            internal set { doneProgress = value; }
        }
    }
}
