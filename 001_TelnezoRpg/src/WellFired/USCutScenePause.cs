/*
 * Pauses its sequence the first time this event fires in play mode; outside code calls Resume to
 * continue, and IsFired and IsResumed report each step.
 */
using UnityEngine;

namespace WellFired
{
[USequencerFriendlyName("CutScene Pause")]
[USequencerEvent("CutScene/CutScene Pause")]
[USequencerEventHideDuration]
public class USCutScenePause : USEventBase
{
    /// <summary>
    /// Never cleared, so later fires of this event do not pause the sequence again.
    /// </summary>
    private bool bFired = false;
    private bool bResumed = false;

    public bool IsFired { get { return bFired; } }
    public bool IsResumed { get { return bResumed; } }

    public override void FireEvent()
    {
        if (!Application.isPlaying)
            return;

        CoMonsterResult();
        if (Sequence != null && !bFired)
        {
            Sequence.Pause();
            bFired = true;
        }
    }

    void OnDestroy()
    {
    }

    void CoMonsterResult()
    {
    }

    public void Resume()
    {
        // Does nothing while the sequence is already playing, leaving bResumed unchanged.
        if (Sequence != null && !Sequence.IsPlaying)
        {
            Sequence.Play();
            bResumed = true;
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
        // No need
    }
}

}
