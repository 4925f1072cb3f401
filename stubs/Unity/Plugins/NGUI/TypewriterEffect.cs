// Stand-in for NGUI (TypewriterEffect): only the members the game's scripts call.
// The text is shown whole at once: the effect finishes on its first frame and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private bool mFinished;

    public void ResetToBeginning()
    {
        mFinished = false;
    }

    private void Update()
    {
        if (mFinished) return;
        mFinished = true;
        EventDelegate.Execute(onFinished);
    }
}
