/*
 * Cut-scene step that ends a monster battle by focusing the camera on each surviving monster in
 * turn. Action gathers the living actors from the camera manager and picks a visiting order based
 * on how many there are. It then runs EachAction for each one in sequence, waiting for each to
 * finish. EachAction places the camera at an offset from the monster, tilts it slightly and plays
 * the monster's happy motion.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Clover;
using Protocol;


/// <summary>
/// Cut scene ext_ monster battle end focus.
/// </summary>
[Serializable]
public class CutSceneExt_MonsterBattleEndFocus : CutScene_Base
{
	// 移動モード
	public CutScene_Base.MoveType moveType = CutScene_Base.MoveType.Instant;
	// 誰にフォーカスするかの、カメラからデルタ値
	public Vector3 vecDelta			= new Vector3(0.0f, 0.0f, 0.0f);
	// spark での強制上書き用設定。誰にフォーカスするかの、カメラからデルタ値
	public Vector3 vecLookAtDelta	= new Vector3(0.0f, 0.0f, 0.0f);
	// 各モンスターにフォーカスする時間
	public float eachMonsterTime 	= 1.0f;
	// カメラ移動時のイージング。
	public iTween.EaseType moveEase 	= iTween.EaseType.linear;

	public override IEnumerator Action()
	{
		// 残存生き残りモンスターの数
		int totalCnt = 0;
		// 生き残りモンスターのリスト
		List<BattleManager.BattleMonsterObject> candidateList = new List<BattleManager.BattleMonsterObject>();
		foreach(GameObject objDoMonster in mCameraManager.DoMonsters)
		{
			MonsterBattleActor actor = objDoMonster.GetComponent<MonsterBattleActor>();
			if( actor == null ){
				continue ;
			}
			
			// 死んでいたら含めない
			if( actor.IsDead == true ){
				continue;
			}

			// 生き残りリストに登録
			candidateList.Add(actor.MyBMO);
		}

		int len = candidateList.Count;
		List<int> traverseList = new List<int>();

		// Orders exist only for one to four survivors; with zero or more than four, no monster is
		// visited. With three, the middle one comes first; with four, the order is 0, 2, 1, 3.
		if( len == 1 ){
			traverseList.Add(0);
		}else if( len == 2 ){
			traverseList.Add(0);
			traverseList.Add(1);
		}else if( len == 3 ){
			traverseList.Add(1);
			traverseList.Add(0);
			traverseList.Add(2);
		}else if( len == 4 ){
			traverseList.Add(0);
			traverseList.Add(2);
			traverseList.Add(1);
			traverseList.Add(3);
		}

		GameObject go = mCameraManager.CutSceneCamera.gameObject;
		Vector3 rot = go.transform.rotation.eulerAngles;
		for(int i=0; i<traverseList.Count; i++){
			yield return StartCoroutine( EachAction(candidateList[traverseList[i]], rot, true) );
			totalCnt++;
		}

		yield break;
	}

	private IEnumerator EachAction(BattleManager.BattleMonsterObject bmo, Vector3 originCameraRot, bool withHappy = false)
	{
		// カメラ操作
		Vector3 vec = GetGameObjectPosition(bmo.gameObject, vecDelta);
		GameObject go = mCameraManager.CutSceneCamera.gameObject;
		go.transform.position = vec;
		// Every monster starts from the rotation captured before the loop, so the 3-degree tilts
		// do not add up across monsters.
		go.transform.rotation = Quaternion.Euler(originCameraRot);
		Vector3 toRotation = go.transform.rotation.eulerAngles + new Vector3(3.0f, 0.0f, 0.0f);
		iTween.RotateTo(go, 
		                iTween.Hash(
							"rotation",				toRotation, 
		                    "time",                 eachMonsterTime * 0.9f,
							"easetype", 			moveEase,
		                    "oncomplete", 			"OnItweenComplete",
		                    "oncompletetarget", 	base.gameObject
		           )
		);
		// モーション操作
		bmo.battleActor.PlayAnimation("Happy", "Idle", true);
		// The tween runs for 90% of eachMonsterTime, so it finishes before this wait ends.
		yield return new WaitForSeconds(eachMonsterTime);
	}

	public override void UpdateActor ()
	{

	}

	// 全モンスターのカメラ位置をゲームオブジェクト指定のデルタ値から出す
	private Vector3 GetGameObjectPosition(GameObject targetGo, Vector3 vecDelta)
	{
		Vector3 vec = Vector3.zero;
		Transform trGo = targetGo.transform;
		if( trGo != null )
		{
			Vector3 backVec = trGo.position;
			// Moves the target along its own axes, reads the point, then restores the position.
			// For an unrotated monster at (2,0,5) and a delta of (0,1,-3), the result is (2,1,2).
			trGo.Translate(vecDelta, Space.Self);
			vec = trGo.transform.position;
			trGo.transform.position = backVec;
		}
		return vec;
	}
}
