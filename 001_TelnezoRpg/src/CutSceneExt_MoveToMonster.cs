/*
 * Moves the cut-scene camera from where it stands toward a point near the chosen target group, and
 * iTween keeps it facing a point picked by lookAtType during the move. Each branch raises the
 * shared tween counter before it starts a tween, and the tween's completion callback lowers it
 * again. Action then waits for the set time and for the counter to reach zero. When lookAtType is
 * Center, no branch matches, so the camera stays put and only the wait runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CutSceneExt_MoveToMonster : CutScene_Base
{
	public LookAtType lookAtType;
	public TargetType targetType = TargetType.EnemyAll;
	public Vector3 toDelta = Vector3.zero;
	public float toMultiply = 1;

	public float time = 1;
	public float moveTime = 0.5f;
	public iTween.EaseType moveEase = iTween.EaseType.linear;

	public override IEnumerator Action()
	{
		var go = mCameraManager.CutSceneCamera.gameObject;

		// 끝 지점 알아오기
		var vecEndPos = GetTargetPosition(targetType, toDelta);
		// 시작 지점 알아오기
		var vecStartPos = go.transform.position;

		// toMultiply scales the path measured from the camera: start (0,0,0), target (10,0,4) and
		// toMultiply 0.5 end at (5,0,2). A value of 1 reaches the target exactly, and values above
		// 1 overshoot it.
		var gap = vecEndPos - vecStartPos;
		gap.x *= toMultiply;
		gap.y *= toMultiply;
		gap.z *= toMultiply;
		vecEndPos = vecStartPos + gap;

		// 바라볼 지점 알아오기
		// 이전것과 동일
		if (lookAtType == LookAtType.PrevLookAt)
		{
			// Reuses the point the previous step faced, so PrevCutScene must be assigned before
			// this runs.
			vecLookAtTarget = PrevCutScene.vecLookAtTarget;
			mItweenComplete ++;
			iTween.MoveTo(go, iTween.Hash(
				"position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget,
				"oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
		}
		// 적 중앙 or 특정 적
		else if (lookAtType == LookAtType.EnemyOne || lookAtType == LookAtType.EnemyAll)
		{
			// The look point comes from targetType, not lookAtType, with no offset, so EnemyOne
			// and EnemyAll both face the move target itself.
			var vecLookAt = GetTargetPosition(targetType, Vector3.zero);
			vecLookAtTarget = vecLookAt;
			mItweenComplete ++;
			iTween.MoveTo(go, iTween.Hash(
				"position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget,
				"oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
		}
		// 마이 몬스터 중앙 or 나 자신
		else if (lookAtType == LookAtType.MyOne || lookAtType == LookAtType.MyAll)
		{
			// MyOne and MyAll both face the single DoMonster's camera point.
			var vecLookAt = GetOneTargetPosition(mCameraManager.DoMonster);
			vecLookAtTarget = vecLookAt;
			mItweenComplete ++;
			iTween.MoveTo(go, iTween.Hash(
				"position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget,
				"oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
		}
		// 캐릭터
		else if (lookAtType == LookAtType.Char)
		{
			var vecLookAt = GetOneTargetPosition(mCameraManager.Char);
			vecLookAtTarget = vecLookAt;
			mItweenComplete ++;
			iTween.MoveTo(go, iTween.Hash(
				"position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget,
				"oncomplete", "OnItweenComplete", "oncompletetarget", gameObject));
		}

		// Waits at least time seconds, then until the tween started above has reported completion.
		yield return StartCoroutine(WaitTweeningAndTime(time));
	}
}
