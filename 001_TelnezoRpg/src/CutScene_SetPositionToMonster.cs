/*
 * Places the cut-scene camera at the chosen target's point plus toDelta without changing its
 * rotation, and finishes within the same frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CutScene_SetPositionToMonster : CutScene_Base
{
	public TargetType targetType;
	public Vector3 toDelta = Vector3.zero;

	public override IEnumerator Action()
	{
		var go = mCameraManager.CutSceneCamera.gameObject;

		// 끝 지점 알아오기
		var vecPos = GetTargetPosition(targetType, toDelta);

		go.transform.position = vecPos;

		yield break;
	}
}
