using UnityEngine;
using System.Collections.Generic;
using Protocol;
#if UNITY_EDITOR
using UnityEditor;
#endif

[System.Serializable]
public class BattleMonsterSetting : MonoBehaviour {
	public List<SkillSetting> skills = new List<SkillSetting>();
	public PreviewSetting previewSetting = new PreviewSetting();
	public FullSceneSetting fullSceneSetting = new FullSceneSetting();
}

[System.Serializable]
public class SkillSetting {
	public enum MoveType {
		NotMove,
		MoveToEnemy,
		MoveToFowardAttack,
		MoveToFrontAttack,
		MoveWithHideAndShow,
	}
	[System.Serializable]
	public class HitSetting {
		public List<int> hitDamages = new List<int>();
		public List<float> hitDelays = new List<float>();
		public bool mixHitDelayRandom = false;
		public Color hitColor = Color.white;
	}

	[System.Serializable]
	public class EffectSetting {
		public enum PlayTiming {
			DuringSkill,
			BeforeMoveBegin,
			BeforeMoveEnd,
			AfterMoveBegin,
			AfterMoveEnd,
		}
		public enum EffectType {
			Self,
			Bullet,
			Hit,
		}
		public enum BulletSeparateType {
			None,
			OneToOne,
			OneToAll,
		}
		public GameObject effect;
		public GameObject endEffect;
		public float spawnDelay = 0f;
		public float timeToNextSpawn = 0f;
		public EffectType effectType = EffectType.Hit;

		public string customPointName = string.Empty;
		public bool usePointToRoot = true;
		public bool usePointPosition = true;
		public bool usePointRotation = true;
		public PlayTiming playTiming;
		public BulletSeparateType separateType;
		public HitSetting hitSetting;
		public SelfEffectSetting effectSetting;
	}
	[System.Serializable]
	public class CameraShakeSetting {
		public float startDelay = 0f;
		public int numberOfShakes = 2;
		public Vector3 shakeAmount = Vector3.one;
		public Vector3 rotationAmount = Vector3.one;
		public float distance = 0.1f;
		public float speed = 50f;
		public float decay = 0.2f;
	}
	[HideInInspector]	public string aniName = string.Empty;

	[HideInInspector]	public MonsterSkillTargetType targetType = MonsterSkillTargetType.EnemyAny;
	[HideInInspector]	public MonsterSkillType skillType = MonsterSkillType.AttackDamageAndStatusEffect;
	[HideInInspector]	public MonsterElementType element = MonsterElementType.Normal;
	public MoveType monsterMove = MoveType.MoveToEnemy;
	public List<EffectSetting> effectSettings = new List<EffectSetting>();
	public List<CameraShakeSetting> cameraShakes = new List<CameraShakeSetting>();
	public List<GameObject> cutScenes = new List<GameObject>();
	public float bulletStartOffset = 1.0f;

	public float hitStartOffset = 1.0f;

	public float hideAndShowAniPauseTime = 3.0f;
	public float hideAndShowMoveTime = 0.5f;
	private Dictionary<EffectSetting.EffectType, List<EffectSetting>> mDuringSkillEffect;
	public Dictionary<EffectSetting.EffectType, List<EffectSetting>> DuringSkillEffect {
		get {
			if (mDuringSkillEffect == null) {
				mDuringSkillEffect = makeSkillEffectDic(EffectSetting.PlayTiming.DuringSkill);
			}

			return mDuringSkillEffect;
		}
	}

	private Dictionary<EffectSetting.EffectType, List<EffectSetting>> mBeforeMoveBeginEffect;
	public Dictionary<EffectSetting.EffectType, List<EffectSetting>> BeforeMoveBeginEffect {
		get {
			if (mBeforeMoveBeginEffect == null) {
				mBeforeMoveBeginEffect = makeSkillEffectDic(EffectSetting.PlayTiming.BeforeMoveBegin);
			}

			return mBeforeMoveBeginEffect;
		}
	}

	private Dictionary<EffectSetting.EffectType, List<EffectSetting>> mBeforeMoveEndEffect;
	public Dictionary<EffectSetting.EffectType, List<EffectSetting>> BeforeMoveEndEffect {
		get {
			if (mBeforeMoveEndEffect == null) {
				mBeforeMoveEndEffect = makeSkillEffectDic(EffectSetting.PlayTiming.BeforeMoveEnd);
			}

			return mBeforeMoveEndEffect;
		}
	}

	private Dictionary<EffectSetting.EffectType, List<EffectSetting>> mAfterMoveBeginEffect;
	public Dictionary<EffectSetting.EffectType, List<EffectSetting>> AfterMoveBeginEffect {
		get {
			if (mAfterMoveBeginEffect == null) {
				mAfterMoveBeginEffect = makeSkillEffectDic(EffectSetting.PlayTiming.AfterMoveBegin);
			}

			return mAfterMoveBeginEffect;
		}
	}

	private Dictionary<EffectSetting.EffectType, List<EffectSetting>> mAfterMoveEndEffect;
	public Dictionary<EffectSetting.EffectType, List<EffectSetting>> AfterMoveEndEffect {
		get {
			if (mAfterMoveEndEffect == null) {
				mAfterMoveEndEffect = makeSkillEffectDic(EffectSetting.PlayTiming.AfterMoveEnd);
			}

			return mAfterMoveEndEffect;
		}
	}

	private List<float> mHitDamage;
	private List<float> mHitDelay;


	// 몬스터 정보를 담고 있는 정보.
	[HideInInspector]	public Protocol.MsgMonsterSkill	monsterSkill;
	[HideInInspector]	public Protocol.MsgStatusEffect	statusEffect;

	private Dictionary<EffectSetting.EffectType, List<EffectSetting>> makeSkillEffectDic(EffectSetting.PlayTiming pt) {
		Dictionary<EffectSetting.EffectType, List<EffectSetting>> dic = new Dictionary<EffectSetting.EffectType, List<EffectSetting>>();

		dic[EffectSetting.EffectType.Self] = new List<SkillSetting.EffectSetting>();
		dic[EffectSetting.EffectType.Bullet] = new List<SkillSetting.EffectSetting>();
		dic[EffectSetting.EffectType.Hit] = new List<SkillSetting.EffectSetting>();

		foreach (EffectSetting es in this.effectSettings) {
			if (es.playTiming != pt) {
				continue;
			}
			dic[es.effectType].Add(es);
		}

		// [AOTS-4374] hit effect 는 리스트에 하나만 출력되도록 처리! 굳이 리스트로 처리되지 않도록 수정 해야 함
		List<EffectSetting> hitEffectList = dic[EffectSetting.EffectType.Hit];
		if (hitEffectList.Count > 1) {
			hitEffectList.RemoveRange(1, hitEffectList.Count - 1);
		}

		return dic;
	}

	public int HitDelayCount {
		get {
			return GetHitDelay().Count;
		}
	}

	public List<float> GetHitDamage() {
		if (mHitDamage == null) {
			mHitDamage = new List<float>();

			EffectSetting es = null;
			foreach (var t in this.effectSettings) {
				if (t.effectType != EffectSetting.EffectType.Hit) {
					continue;
				}

				es = t;
				break;
			}

			if (es != null) {
				int hitCount = this.HitDelayCount;
				List<int> hitDamages = es.hitSetting.hitDamages;
				for (int i = 0 ; i < hitCount ; ++i) {
					mHitDamage.Add(1f);
				}
			}
		}

		return mHitDamage;
	}

	public List<float> GetHitDelay() {
		if (mHitDelay == null) {
			mHitDelay = new List<float>();

			EffectSetting es = null;
			foreach (var t in this.effectSettings) {
				if (t.effectType != EffectSetting.EffectType.Hit) {
					continue;
				}

				es = t;
				break;
			}

			if (es != null) {
				List<float> timings = es.hitSetting.hitDelays;
				if (es.hitSetting.mixHitDelayRandom) {
					float totalRandomTime = 0f;
					foreach (float t in timings) {
						float confirmRandTime = Random.Range(0f, t/2f);
						totalRandomTime += confirmRandTime;
						mHitDelay.Add(t - confirmRandTime);
					}

					for (int i = 0 ; i < mHitDelay.Count ; ++i) {
						float randomTime = Random.Range(0f, totalRandomTime);
						mHitDelay[i] += randomTime;
						totalRandomTime-= randomTime;
					}
				}
				else if (timings.Count > 0) {
					mHitDelay = timings;
				}
			}
		}

		return mHitDelay;
	}
}

[System.Serializable]
public class PreviewSetting {
	public enum PreviewType {
		Small,
		Normal,
		Large,
		Custom
	}
	// 프리뷰 타입은 몬스터를 작은 상자에 넣을지, 보통의 상자에 넣을지, 큰 상자에 넣을지, 사용자 설정에 따를지 선택함.
	public PreviewType previewType = PreviewType.Normal;
	public Vector3 customPosition = Vector3.zero;
	public Vector3 customRotation = Vector3.zero;
}

[System.Serializable]
public class FullSceneSetting {
	public float monsterScale = 1f;
}
