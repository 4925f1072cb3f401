/*
 * Aims the cut-scene camera at a target point plus vecDelta. Instant snaps to it at once, and
 * FromCurrent rotates there with an iTween over lookAtTime. Other MoveType values only wait.
 * vecLookAtTarget is set first, so a later PrevLookAt step can reuse it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CutScene_LookAt : CutScene_Base
{
	public TargetType targetType;
	public MoveType moveType;
	public Vector3 vecDelta = Vector3.zero;

	public float time = 1;
	public float lookAtTime = 0.5f;
	public iTween.EaseType lookAtEase = iTween.EaseType.linear;

	public override IEnumerator Action()
	{
		var go = mCameraManager.CutSceneCamera.gameObject;

		vecLookAtTarget = GetTargetPosition(targetType, vecDelta);

		if (moveType == MoveType.Instant)
		{
			go.transform.LookAt(vecLookAtTarget);
		}
		else if (moveType == MoveType.FromCurrent)
		{
			mItweenComplete ++;
			iTween.LookTo(go, iTween.Hash("looktarget", vecLookAtTarget, "time", lookAtTime, "easetype", lookAtEase, "oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
		}

		yield return StartCoroutine(WaitTweeningAndTime(time));
	}
}
