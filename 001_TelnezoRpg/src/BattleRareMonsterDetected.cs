/*
 * Plays the rare-monster detection cut scene on the first object in the list, switching off that
 * actor's auto scaling for the given wait and turning it back on afterwards; an empty list does
 * nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;

public class BattleRareMonsterDetected : MonoBehaviour {
	public GameObject	monsterDetectedCutScene;
	public IEnumerator PlayAni(List<GameObject> listGo, float aniTime) {
		if (listGo.Count > 0) {
			GameObject goTarget = listGo[0];
			MonsterBattleActor mba = goTarget.GetComponent<MonsterBattleActor>();
			if (mba != null) {
				mba.UseAutoScale = false;
			}

			// 매 컷씬마다 카메라가 제자리로 올라는 문제가 있어서, (카메라 클론을 만들었기 때문에...)
			// 카메라를 역클론해서 가져오는 식으로 변경함.
			GameObject goCutScene = this.monsterDetectedCutScene;
			List<GameObject> l = new List<GameObject>();
			l.Add(goCutScene);
			BattleCutSceneCamera sc = GameObject.Find("CutSceneCamera").GetComponent<BattleCutSceneCamera>();
			// The cut-scene camera starts from the main camera's current position and rotation, so
			// the scene begins where the view already is.
			sc.CutSceneCamera.transform.position = sc.MainCamera.transform.position;
			sc.CutSceneCamera.transform.rotation = sc.MainCamera.transform.rotation;
			sc.PlayCutScene(null, l, goTarget, null, true);

			yield return new WaitForSeconds(aniTime);

			if (mba != null) {
				mba.UseAutoScale = true;
			}
		}
	}
}
