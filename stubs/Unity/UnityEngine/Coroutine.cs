// Stand-in for the Unity engine (UnityEngine.Coroutine): a running coroutine, stepped by EngineHost.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal float resumeAt;
        internal int lastStepFrame = -1;
        internal bool done;

        internal Coroutine()
        {
        }
    }
}
