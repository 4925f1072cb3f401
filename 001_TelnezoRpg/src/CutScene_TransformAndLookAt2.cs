/*
 * Moves the cut-scene camera by movePos along its own axes and aims it at a target. It can sweep
 * the aim from a start offset to an end offset over lookAtTime. If either follow flag is set, the
 * sweep is skipped and the camera snaps to the end point, and UpdateActor then keeps re-aiming at
 * the start or end point for lookAtTime seconds of summed frame time.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class CutScene_TransformAndLookAt2 : CutScene_Base
{
	public float time = 1;

	// 카메라 위치 이동 관련
	public Vector3 movePos = Vector3.zero;
	public float moveTime = 0.5f;
	public iTween.EaseType moveEase = iTween.EaseType.linear;

	// 바라보는 위치 이동
	public TargetType lookAtTargetType;
	public Vector3 lookAtDeltaStart = Vector3.zero;
	public Vector3 lookAtDeltaEnd = Vector3.zero;
	public float lookAtTime = 0;
	public iTween.EaseType lookAtEase = iTween.EaseType.linear;
	public bool lookAtFollowStartPoint = false;   // 바라보는 포인트는 update mode가 될때 현재 스타트 포인트를 따라감.
	public bool lookAtFollowEndPoint = false;   // 바라보는 포인트는 update mode가 될때 현재 끝 포인트를 따라감.

	private float actualLookAtTime = 0;

	public override IEnumerator Action()
	{
		var go = mCameraManager.CutSceneCamera.gameObject;
	

		// A moveTime of zero or less moves the camera at once instead of tweening it.
		if(moveTime > 0)
		{
			var toPosition = GetMovedPosition(go, movePos);
			mItweenComplete ++;
			iTween.MoveTo(go, iTween.Hash("position", toPosition, "time", moveTime, "easetype", moveEase, "oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
		}
		else
		{
			go.transform.Translate(movePos);
		}

		if(lookAtTime > 0 && (!lookAtFollowStartPoint && !lookAtFollowEndPoint))
		{
			// Snaps to the start point first, so the LookTo tween turns from there toward the end
			// point.
			Vector3 vec = GetTargetPosition(lookAtTargetType, lookAtDeltaStart);
			go.transform.LookAt(vec);

			Vector3 vecEnd = GetTargetPosition(lookAtTargetType, lookAtDeltaEnd);
			vecLookAtTarget = vecEnd;
			mItweenComplete ++;
			iTween.LookTo(go, iTween.Hash("looktarget", vecLookAtTarget, "time", lookAtTime, "easetype", lookAtEase, "oncomplete", "OnItweenComplete", "oncompletetarget" ,gameObject));
		}
		else
		{
			Vector3 vec = GetTargetPosition(lookAtTargetType, lookAtDeltaEnd);
			vecLookAtTarget = vec;
			go.transform.LookAt(vec);
		}

		yield return StartCoroutine(WaitTweeningAndTime(time));
	}

	public override void UpdateActor()
	{
		// actualLookAtTime only grows and is never reset, so following stops for good once
		// lookAtTime has passed. With lookAtTime 0, nothing follows after the first frame.
		actualLookAtTime += Time.deltaTime;
		if(actualLookAtTime <= lookAtTime)
		{
			if(lookAtFollowStartPoint)
			{
				var vec = GetTargetPosition(lookAtTargetType, lookAtDeltaStart);
				vecLookAtTarget = vec;
				mCameraManager.CutSceneCamera.transform.LookAt(vec);
			}
			else if(lookAtFollowEndPoint)
			{
				var vec = GetTargetPosition(lookAtTargetType, lookAtDeltaEnd);
				vecLookAtTarget = vec;
				mCameraManager.CutSceneCamera.transform.LookAt(vec);
			}
		}
	}
}
