/*
 * Attaches a configured list of effect prefabs to a battle monster's model and removes them again.
 * Show first destroys whatever the previous call spawned. Then, for each entry that has a prefab,
 * it resolves an anchor transform and instantiates the prefab under it with zero local offset,
 * identity rotation and unit scale. Each copy is recorded so Hide can destroy it. The anchor found
 * for an entry is cached in trRoot and reused on later calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Clover;
using TelnezoRpg;
using Protocol;

[Serializable]
public class BattleMonsterBodyEffect : MonoBehaviour
{
	[Serializable]
	public class BodyEffectInfo
	{
		public GameObject effect = null;

		// internal
		[HideInInspector]
		public Transform trRoot = null;
		public string customRoot = string.Empty;
	}
	
	public List<BodyEffectInfo> infos = new List<BodyEffectInfo>();

	private List<GameObject> effectsInstantiated = new List<GameObject>();

	public void Show(BattleManager.BattleMonsterObject bmo)
	{
		// リセット処理
		Hide();

		// リストの存在チェック
		if( infos == null || infos.Count == 0 ){
			return ;
		}

		// モデルの存在チェック
		if( bmo == null || bmo.gameObject == null ){
			return ;
		}
		Transform trModel = bmo.gameObject.transform;

		foreach(BodyEffectInfo bodyEffectInfo in infos)
		{
			if( bodyEffectInfo.effect != null )
			{
				// 親がNULLだったら、親Transformを探す
				if( bodyEffectInfo.trRoot == null )
				{
					// Anchor search order is the entry's customRoot under the model, then Bip001,
					// then COM, and finally the model root, so an anchor is always found. Bip001
					// and COM are searched under this component's own transform, not the model.
					Transform trEffectRoot = null;

					// 設定が指定されていたら、そのゲームオブジェクトを探す
					string customRoot = bodyEffectInfo.customRoot.Trim();
					if( string.IsNullOrEmpty(customRoot) == false )
					{
						Transform trRootTmp = trModel.FindChildRecursively(customRoot);
						if( trRootTmp != null )
						{
							trEffectRoot = trRootTmp;
						}
					}

					// 最後に、Bip001を探す
					if( trEffectRoot == null )
					{
						Transform trBip001 = base.transform.FindChildRecursively("Bip001");
						if( trBip001 != null ){
							trEffectRoot = trBip001;
						}
					}

					// 最後にCOMを探す
					if( trEffectRoot == null )
					{
						Transform trCOM = base.transform.FindChildRecursively("COM");
						if( trCOM != null ){
							trEffectRoot = trCOM;
						}
					}

					// 最後に全失敗の場合は
					if( trEffectRoot == null ){
						trEffectRoot = trModel;
					}

					// リストに記録
					bodyEffectInfo.trRoot = trEffectRoot;
				}

				// 親が見つかったら、その下に挿入
				if( bodyEffectInfo.trRoot != null )
				{
					// リソースから取得
					GameObject effect = GameObject.Instantiate<GameObject>(bodyEffectInfo.effect) as GameObject;
					// 挿入
					if( effect != null )
					{
						effect.transform.parent        = bodyEffectInfo.trRoot;
						effect.transform.localPosition = Vector3.zero;
						effect.transform.localRotation = Quaternion.identity;
						effect.transform.localScale    = Vector3.one;

						// Recorded so that the next Show or Hide can destroy it.
						effectsInstantiated.Add(effect);
					}
				}
			}
		}
	}

	public void Hide()
	{
		if( effectsInstantiated != null )
		{
			foreach(GameObject effect in effectsInstantiated){
				GameObject.Destroy(effect);
			}
			effectsInstantiated.Clear();
		}
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
