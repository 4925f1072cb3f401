/*
 * Places the boss model for a full-scene boss cutscene under this transform. Awake looks up the
 * scene object named BossStartScene for its BattleFullSceneBossStart. SetCustomMonster, called
 * before LoadMonsterByUS, records a replacement resource. LoadMonsterByUS either keeps the
 * placeholder bossMonster or loads the replacement and repoints the spawn-prefab events and the
 * timeline from the placeholder to it. It then resets the model's local pose, sets the FullScene
 * layer, plays the initial clip and hands an optional camera root to the start scene.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using Protocol;

public class FullSceneBossMonsterRoot : MonoBehaviour {

    public GameObject           bossMonster;
    public AnimationClip        InitAnimationClip;
    public GameObject           targetUSTimeline;
    public string               customCameraRoot = string.Empty;
    BattleFullSceneBossStart    mBossStartScene;

    /// <summary>
    /// Empty means no replacement, and LoadMonsterByUS uses bossMonster as it is.
    /// </summary>
    string                      mReplacedMonster = string.Empty;
    MonsterStatWeightType       mReplacedMonsterSWT = MonsterStatWeightType.MonsterStatWeightType_Normal;

	void Start () {
	
	}
	
	void Update () {
	
	}

    /// <summary>
    /// Builds a slash-separated path from the topmost ancestor below endT down to targetT. For
    /// example, Boss/Body/Hand with endT Boss gives Body/Hand, which Transform.Find can resolve
    /// under another root with the same layout. Without endT the path runs up to the scene root.
    /// </summary>
    string GetTransformFullPath(Transform targetT, Transform endT = null)
    {
        List<Transform> parentsT = new List<Transform>();
        for (Transform t = targetT; t != null; t = t.parent)
        {
            if (endT == t) break; // Exclude parent transform

            parentsT.Add(t);
        }
        parentsT.Reverse();
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < parentsT.Count; i++)
        {
            if (i != 0)
                sb.Append("/");
            string objectName = parentsT[i].name;
            sb.Append(objectName);
        }
        return sb.ToString();
    }

    void Awake()
    {
        GameObject go = GameObject.Find("BossStartScene");
        if (go != null)
        {
            mBossStartScene = go.GetComponent<BattleFullSceneBossStart>();
        }
    }

    public void SetCustomMonster(string resourceName, Protocol.MonsterStatWeightType swt = MonsterStatWeightType.MonsterStatWeightType_Normal)
    {
        // A name equal to the placeholder's is ignored, so the placeholder is reused.
        if (bossMonster.name != resourceName)
        {
            mReplacedMonster = resourceName;
            mReplacedMonsterSWT = swt;
        }
    }

    bool ApplySpawnPrefabEventTransform(GameObject fromGo, GameObject toGo)
    {
        if (mBossStartScene == null) return false;
        HashSet<Transform> fromTransformSet = null;
        // Passing true includes inactive children, and the array also holds fromGo's own
        // transform.
        var fromT = fromGo.GetComponentsInChildren<Transform>(true);
        if (fromT != null && fromT.Length > 0)
        {
            fromTransformSet = new HashSet<Transform>(fromT);
        }
        if (fromTransformSet == null) return false;

        var spwanEvents = mBossStartScene.GetComponentsInChildren<WellFired.USSpawnPrefabEvent>();
        if (spwanEvents != null && spwanEvents.Length > 0)
        {
            for (int i = 0; i < spwanEvents.Length; i++)
            {
                var spwanEvent = spwanEvents[i];
                if (spwanEvent.spawnTransform == null) continue;
                // Only events that spawn under the placeholder hierarchy are moved. If the new
                // monster lacks the same relative path, the event keeps its old transform.
                if (fromTransformSet.Contains(spwanEvent.spawnTransform))
                {
                    string parentFullPath = GetTransformFullPath(spwanEvent.spawnTransform, fromGo.transform);
                    Transform newT = toGo.transform.Find(parentFullPath);
                    if (newT != null)
                    {
                        spwanEvent.spawnTransform = newT;
                    }
                }
            }
        }
        return true;
    }

    public void LoadMonsterByUS()
    {
        GameObject monsterObj = null;
        if (!string.IsNullOrEmpty(mReplacedMonster))
        {
            monsterObj = MonsterLoader.LoadMonster(mReplacedMonster, mReplacedMonsterSWT);
            if (monsterObj != null)
            {
                // When this returns false, the loaded monster is still placed below, but the
                // placeholder stays active and the timeline is not retargeted.
                if (ApplySpawnPrefabEventTransform(bossMonster, monsterObj))
                {
                    bossMonster.SetActive(false);
                    if (targetUSTimeline != null)
                    {
                        WellFired.USTimelineContainer tl = targetUSTimeline.GetComponent<WellFired.USTimelineContainer>();
                        if (tl != null)
                        {
                            string originName = tl.AffectedObject.name;
                            tl.AffectedObject = monsterObj.transform;
                            tl.AffectedObjectPath.Replace(originName, monsterObj.name);
                        }
                    }
                }
            }
        }
        else
        {
            monsterObj = bossMonster;
        }

        if (monsterObj != null)
        {
            // Parenting and then zeroing local position and rotation puts the monster exactly on
            // this root.
            monsterObj.transform.parent = this.transform;
            monsterObj.transform.localPosition = Vector3.zero;
            monsterObj.transform.localRotation = Quaternion.identity;
            TransformExtensions.SetLayerRecursively(monsterObj.transform, LayerMask.NameToLayer("FullScene"));
            
            if (InitAnimationClip != null)
            {
                Animation anim = monsterObj.GetComponent<Animation>();
                if (anim != null)
                {
                    anim.wrapMode = WrapMode.Default;
                    anim.Play(InitAnimationClip.name);
                }
            }
            // The camera root is searched for by name under this object; nothing happens if it or
            // the start scene is missing.
            if (!string.IsNullOrEmpty(customCameraRoot))
            {
                Transform cameraRootT = TransformExtensions.FindChildRecursively(this.transform, customCameraRoot);
                if (cameraRootT != null)
                {
                    if (mBossStartScene != null)
                    {
                        mBossStartScene.SetCameraRoot(cameraRootT);
                    }
                }
            }
        }
    }
}
