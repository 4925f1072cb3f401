/*
 * Base for cut-scene steps. Subclasses override Action as a coroutine that drives the cut-scene
 * camera of the injected BattleCutSceneCamera, and store the point they end up facing in
 * vecLookAtTarget so the next step can read it through PrevCutScene. A subclass raises
 * mItweenComplete before each tween, the tween's OnItweenComplete callback lowers it, and
 * WaitTweeningAndTime waits until it is back to zero. GetTargetPosition turns a target kind and a
 * local offset into a world point by moving the target's transform for a moment and putting it
 * back, and it mirrors the offset's x when IsEnemy is set.
 */
using System.Collections;
using UnityEngine;

public class CutScene_Base : MonoBehaviour
{
	public enum TargetType
	{
		MyOne,
		MyAll,
		EnemyOne,
		EnemyAll,
		Center,
		Char
	};

	public enum MoveType
	{
		Instant,
		FromMainCamera,
		FromCurrent,
		FromCenter
	};

	public enum LookAtType
	{
		PrevLookAt,
		MyOne,
		MyAll,
		EnemyOne,
		EnemyAll,
		Center,
		Char
	};

	/// <summary>
	/// Must be set through CameraManager before Action or any helper runs, because almost every
	/// method dereferences it.
	/// </summary>
	protected BattleCutSceneCamera mCameraManager;
	protected CutScene_Base mPrevCutScene;
	protected bool mIsEnemy;
	/// <summary>
	/// Number of tweens started and not yet completed.
	/// </summary>
	protected int mItweenComplete = 0;
	[HideInInspector] public Vector3 vecLookAtTarget = Vector3.zero;

	private void Update()
	{
	}

	public BattleCutSceneCamera CameraManager { set { mCameraManager = value; } }
	public bool IsEnemy{get{return mIsEnemy; } set{mIsEnemy = value;}}
	public CutScene_Base PrevCutScene { get { return mPrevCutScene; } set { mPrevCutScene = value; } }

	public virtual IEnumerator Action()
	{
		yield break;
	}

	// 3D Window에서만 호출하는 함수. 재생시에는 호출되지 않음.
	public virtual void UpdateActor()
	{
	}

	// actor삭제시 3D Window에서도 호출
	public virtual void OnDestroyActor()
	{
	}

	protected Vector3 GetOppositeMainCameraPos()
	{
		if (mCameraManager.CutSceneCenterPoint != null && mCameraManager.MainCamera != null)
		{
			var vecCenter = mCameraManager.CutSceneCenterPoint.transform.position;
			var vecMainCamera = mCameraManager.MainCamera.transform.position;
			var vecGap = vecCenter - vecMainCamera;
			vecGap.y = 0;
			// Mirrors the main camera through the center point on the horizontal plane. Main
			// camera (0,5,-10) and center (0,0,0) give a gap of (0,0,10) once y is dropped, so the
			// result is (0,5,10) and the camera's height is kept.
			var vecResult = vecMainCamera + (vecGap * 2.0f);
			return vecResult;
		}
		return Vector3.zero;
	}

	// 법선 벡터 위에서 vecDelta만큼 이동시킨곳의 위치값을 return
	protected Vector3 GetMovedPosition(GameObject go, Vector3 vecDelta)
	{
		var vecPrev = go.transform.position;
		// Space.Self makes vecDelta follow the object's own axes, and the next lines put the
		// position back, so the object does not end up moved.
		go.transform.Translate(vecDelta, Space.Self);
		var vecResult = go.transform.position;
		go.transform.position = vecPrev;

		return vecResult;
	}

	void OnItweenComplete()
	{
		// iTween calls this through each hash's oncomplete entry. Clamping at zero keeps extra
		// callbacks from driving the count negative.
		mItweenComplete --;
		if (mItweenComplete < 0)
			mItweenComplete = 0;
	}

	/// <summary>
	/// The timed wait comes first and the tween wait follows it, so running tweens overlap the
	/// timed wait and the step lasts about the longer of the two, not their sum.
	/// </summary>
	protected IEnumerator WaitTweeningAndTime(float time)
	{
		if (time > 0)
		{
			yield return new WaitForSeconds(time);
		}
		while (mItweenComplete > 0)
		{
			yield return new WaitForEndOfFrame();
		}
		yield break;
	}

	// 카메라 연출에서 정보를 가질만한 곳의 좌표값을 얻어오는 함수
	protected Vector3 GetTargetPosition(TargetType t, Vector3 vecDelta)
	{
		var vecResult = Vector3.zero;
		// 지정 몬스터
		if (t == TargetType.MyOne)
		{
			var trTarget = GetOneTargetTransform(mCameraManager.DoMonster);
			if (trTarget != null)
			{
				var vecPrev = trTarget.position;

				// On the enemy side the offset's x is flipped, so a left or right offset mirrors
				// to the other side.
				if (IsEnemy) vecDelta.x = -vecDelta.x;
				trTarget.Translate(vecDelta, Space.Self);
				vecResult = trTarget.transform.position;
				trTarget.transform.position = vecPrev;
			}
		}
		// 내 전투그룹 위치 다 돌아서 각각의 위치+vecDelta의 평균값을 return
		else if (t == TargetType.MyAll)
		{
			var arrTargets = mCameraManager.DoMonsters;
			// The x is flipped once before the loop, so every member gets the same mirrored
			// offset.
			if (IsEnemy) vecDelta.x = -vecDelta.x;
			foreach (GameObject go in arrTargets)
			{
				var tr = go.transform;
				var vecPrev = tr.position;

				tr.Translate(vecDelta, Space.Self);
				vecResult += tr.transform.position;
				tr.transform.position = vecPrev;

			}
			// Averages the offset positions: members at (0,0,0) and (4,0,2) with no offset give
			// (2,0,1). The list needs at least one member.
			vecResult /= mCameraManager.DoMonsters.Count;
		}
		// 지정 몬스터
		else if (t == TargetType.EnemyOne)
		{
			var trTarget = GetOneTargetTransform(mCameraManager.OpaMonster);
			if (trTarget != null)
			{
				var vecPrev = trTarget.position;

				if (IsEnemy) vecDelta.x = -vecDelta.x;
				trTarget.Translate(vecDelta, Space.Self);
				vecResult = trTarget.transform.position;
				trTarget.transform.position = vecPrev;
			}
		}
		// 상대 전투그룹 위치 다 돌아서 각각의 위치+vecDelta의 평균값을 return
		else if (t == TargetType.EnemyAll)
		{
			var arrTargets = mCameraManager.OpaMonsters;
			if (IsEnemy) vecDelta.x = -vecDelta.x;
			foreach (GameObject go in arrTargets)
			{
				var tr = go.transform;
				var vecPrev = tr.position;

				tr.Translate(vecDelta, Space.Self);
				vecResult += tr.transform.position;
				tr.transform.position = vecPrev;

			}
			vecResult /= mCameraManager.OpaMonsters.Count;
		}
		// 중앙점
		else if (t == TargetType.Center)
		{
			var centerPoint = mCameraManager.CutSceneCenterPoint;
			if (centerPoint != null)
			{
				// Unlike the other branches, this rotates the center point for good, to +90 or -90
				// degrees about y depending on the side. Only its position is restored afterwards.
				var vecRot = Quaternion.Euler(new Vector3(0, IsEnemy ? -90 : 90, 0));
				// 방향을 바꿈 !
				centerPoint.transform.localRotation = vecRot;

				var tr = centerPoint.transform;
				Vector3 vecPrev = tr.position;

				if (IsEnemy) vecDelta.x = -vecDelta.x;
				tr.Translate(vecDelta, Space.Self);
				vecResult = tr.transform.position;
				tr.transform.position = vecPrev;
			}
		}
		// 캐릭터
		else if (t == TargetType.Char)
		{
			var go = mCameraManager.Char;
			if (go != null)
			{
				var tr = go.transform;
				Vector3 vecPrev = tr.position;

				if (IsEnemy) vecDelta.x = -vecDelta.x;
				tr.Translate(vecDelta, Space.Self);
				vecResult = tr.transform.position;
				tr.transform.position = vecPrev;
			}
		}

		// Stays zero when the chosen target object is missing.
		return vecResult;
	}

	/// <summary>
	/// Returns the world position of go's camera anchor, or zero when go is null.
	/// </summary>
	public static Vector3 GetOneTargetPosition(GameObject go)
	{
		var vecResult = Vector3.zero;
		if (go != null)
		{
			var trTarget = GetOneTargetTransform(go);

			if (trTarget != null)
			{
				vecResult = trTarget.position;
			}
			else
			{
				vecResult = go.transform.position;
			}
		}

		return vecResult;
	}

	/// <summary>
	/// Prefers a child named Point_Camera, then Point_Hit, then go's own transform, so it returns
	/// null only when go is null.
	/// </summary>
	public static Transform GetOneTargetTransform(GameObject go)
	{
		Transform resultTransform = null;
		if (go != null)
		{
			Transform trTarget = go.transform.FindChildRecursively("Point_Camera", false);
			if (trTarget == null)
			{
				trTarget = go.transform.FindChildRecursively("Point_Hit", false);
				if (trTarget == null)
				{
					trTarget = go.transform;
				}
			}
			resultTransform = trTarget;
		}

		return resultTransform;
	}
};
