/*
 * Tweens the assigned camera's field of view from beforeFov to afterFov over tweenTime when the
 * sequencer fires this event in play mode.
 */
using UnityEngine;

namespace WellFired
{
[USequencerFriendlyName("Camera Fov")]
[USequencerEvent("CutScene/Camera Fov")]
[USequencerEventHideDuration]
public class USCameraFov : USEventBase
{
    public Camera camera = null;

    public float beforeFov;
    public float afterFov;
    public float tweenTime = 0.0f;
	public LeanTweenType tweenType = LeanTweenType.linear;

	public override void FireEvent()
    {
        if (!Application.isPlaying)
            return;

        if(camera != null)
        {
            float from = beforeFov;
            float to = afterFov;

            // Runs once on this gameObject; e.g. linear easing from 60 to 40 over 0.5 s gives 50
            // at 0.25 s.
            LeanTween.value(gameObject, OnUpdateCameraFov, from, to, tweenTime).setLoopOnce().setEase(tweenType);
        }
    }

    private void OnUpdateCameraFov(float val, float ratio)
    {
        if (camera != null)
            camera.fieldOfView = val;
    }

    public override void ProcessEvent(float deltaTime)
    {
        // No need
    }
}

}
