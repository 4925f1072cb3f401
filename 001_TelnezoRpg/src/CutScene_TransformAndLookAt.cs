/*
 * Can move the cut-scene camera by an offset along its own axes, either tweened over moveTime or
 * at once. It can then turn the camera to face a target point, and it waits for time seconds and
 * for any running tween. UpdateActor keeps re-aiming at the target while followTarget is on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CutScene_TransformAndLookAt : CutScene_Base
{
	// Position
	public bool usePosition;
	public Vector3 position = Vector3.zero;
	public MoveType moveType;

	// LookAt
	public bool useLookAt;
	public TargetType targetType;
	public Vector3 targetDelta = Vector3.zero;
	public bool followTarget = false;

	// Time
	public float time = 1;
	public float moveTime = 0.5f;
	public iTween.EaseType moveEase = iTween.EaseType.linear;

	public override IEnumerator Action()
	{
		// Caps moveTime at time so the move cannot outlast the step. This writes back to the
		// serialized field itself.
		if(moveTime > time)
			moveTime = time;

		var go = mCameraManager.CutSceneCamera.gameObject;

		if(usePosition)
		{
			if(moveType == MoveType.FromCurrent)
			{
				var toPosition = GetMovedPosition(go, position);
				mItweenComplete ++;
				iTween.MoveTo(go, iTween.Hash("position", toPosition, "time", moveTime, "easetype", moveEase, "oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
			}
			else if (moveType == MoveType.Instant)
			{
				go.transform.Translate(position);
			}
		}

		if(useLookAt)
		{
			var vec = GetTargetPosition(targetType, targetDelta);
			vecLookAtTarget = vec;
			// Aims at once while the move tween may still be running. The tween is given no
			// looktarget, so the camera keeps the facing it had from its starting position.
			go.transform.LookAt(vec);
		}

		yield return StartCoroutine(WaitTweeningAndTime(time));
	}

	public override void UpdateActor()
	{
		if(followTarget)
		{
			var vec = GetTargetPosition(targetType, targetDelta);
			vecLookAtTarget = vec;
			mCameraManager.CutSceneCamera.transform.LookAt(vec);
		}
	}
}
