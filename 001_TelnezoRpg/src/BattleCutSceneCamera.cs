using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's cut scene camera: it plays cut scenes (objects whose CutScene_Base steps run one
/// after another over frames, each turning the camera toward the monster doing something and the
/// monsters it faces) and keeps their look-at each frame. It stands on the "CutSceneCamera" object.
/// </summary>
public class BattleCutSceneCamera : MonoBehaviour
{
	public Camera CutSceneCamera { get; private set; }
	public Camera MainCamera { get; private set; }
	public GameObject CutSceneCenterPoint { get; private set; }
	public GameObject Char { get; set; }

	public GameObject DoMonster { get; private set; }
	public List<GameObject> DoMonsters { get; private set; }
	public GameObject OpaMonster { get; private set; }
	public List<GameObject> OpaMonsters { get; private set; }

	private CutScene_Base mCurrStep;

	/// <summary>True while a cut scene plays.</summary>
	public bool IsPlaying { get; private set; }

	void Awake()
	{
		CutSceneCamera = gameObject.AddComponent<Camera>();
		MainCamera = GlobalGOHolder.MainCamera.GetComponent<Camera>();
		CutSceneCenterPoint = new GameObject("CutSceneCenterPoint");
		CutSceneCenterPoint.transform.parent = transform.parent;
		DoMonsters = new List<GameObject>();
		OpaMonsters = new List<GameObject>();
	}

	/// <summary>
	/// Plays the cut scenes one after another: doMonster (the first of doMonsters when null) acts
	/// and opaMonsters face it; isEnemy mirrors the steps for a monster of the enemy team.
	/// </summary>
	public void PlayCutScene(List<GameObject> doMonsters, List<GameObject> cutScenes, GameObject doMonster, List<GameObject> opaMonsters, bool isEnemy)
	{
		DoMonsters = doMonsters ?? new List<GameObject> { doMonster };
		DoMonster = doMonster ?? (DoMonsters.Count > 0 ? DoMonsters[0] : null);
		OpaMonsters = opaMonsters ?? new List<GameObject>();
		OpaMonster = OpaMonsters.Count > 0 ? OpaMonsters[0] : null;
		StartCoroutine(CoPlay(cutScenes, isEnemy));
	}

	private IEnumerator CoPlay(List<GameObject> cutScenes, bool isEnemy)
	{
		IsPlaying = true;
		CutScene_Base prev = null;
		foreach (GameObject prefab in cutScenes)
		{
			if (prefab == null)
			{
				continue;
			}
			GameObject go = NGUITools.AddChild(gameObject, prefab);
			foreach (CutScene_Base step in go.GetComponentsInChildren<CutScene_Base>())
			{
				step.CameraManager = this;
				step.IsEnemy = isEnemy;
				step.PrevCutScene = prev;
				mCurrStep = step;
				yield return StartCoroutine(step.Action());
				step.OnDestroyActor();
				prev = step;
			}
			mCurrStep = null;
			Destroy(go);
		}
		IsPlaying = false;
	}

	void LateUpdate()
	{
		if (mCurrStep != null)
		{
			mCurrStep.UpdateActor();
		}
	}
}
