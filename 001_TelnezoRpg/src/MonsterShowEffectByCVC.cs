/*
 * Makes a battle monster slide into place. Start pushes it back along local z and sets its alpha
 * to 0. A coroutine then waits StartDelay, activates it, plays its move animation and tweens it
 * back to its starting position over MoveTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using TelnezoRpg;

public class MonsterShowEffectByCVC : MonoBehaviour
{
	private MonsterBattleActor mMBA;

	public float BackMovePos;

	public float StartDelay;

	public float MoveTime;

	private Vector3 mToPosion = Vector3.zero;

	// Use this for initialization
	void Start ()
	{
		mMBA = base.GetComponent<MonsterBattleActor>();

		// 初期位置向き設定
		mToPosion = base.gameObject.transform.localPosition;

		// Enemies start BackMovePos further along +z and others along -z; an enemy at z 5 with
		// BackMovePos 2 starts at 7 and moves to 5.
		Vector3 vecFromPosion = mToPosion;
		if (mMBA.IsEnemy)
		{
			vecFromPosion.z += BackMovePos;
		}
		else 
		{
			vecFromPosion.z -= BackMovePos;
		}
		base.gameObject.transform.localPosition = vecFromPosion;

		mMBA.SetAlphaBlend(0);

		base.StartCoroutine(this.StartEffectInternal());
	}

	IEnumerator StartEffectInternal()
	{
		if (mMBA == null)
		{
			yield break;
		}

		yield return new WaitForSeconds(StartDelay);

		mMBA.gameObject.SetActive(true);
		mMBA.PlayMoveForCutScene(MoveTime);

		LeanTween.moveLocal(
						gameObject,
						mToPosion,
						MoveTime
						).setLoopOnce().setEaseLinear();

		yield return new WaitForSeconds(MoveTime);
	}
}
