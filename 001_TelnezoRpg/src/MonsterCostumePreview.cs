/*
 * Loads a group of user monsters into a shared preview texture one after another, each with its
 * costume applied. LoadMonsters destroys the previous models, stops any running load, resets the
 * preview and starts CoLoadMonster. The coroutine loads each model, sets it up for the preview
 * layer and camera, and fades it in 1000 units to the side before moving it into place. After the
 * last monster, it sets the camera, calls SetOnMonsterLoadCompleted and sets IsFinishLoad. If a
 * model fails to load, the coroutine stops early and neither of those happens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

// Costume의 Preview에서 뜨는 멀티 몬스터를 관리.
public class MonsterCostumePreview : MonsterPreviewTexture
{
    bool mIsFinishLoad = false;

    public bool IsFinishLoad
    {
        get
        {
            return this.mIsFinishLoad;
        }
    }

    List<GameObject> mMonsters;

    public void CleanMonster()
    {
        if (mMonsters != null)
            for (int i = 0; i < mMonsters.Count; ++i)
            {
                GameObject.Destroy(mMonsters[i]);
                // Destroys the objects but keeps the list length; LoadMonsters then replaces the
                // list.
                mMonsters[i] = null;
            }
    }

    public void LoadMonsters(List<MsgUserMonster> monsters, MonsterStatWeightType stat_weight_type, Vector3[] posPredefined, bool showHappy = false)
    {
        CleanMonster();
        mMonsters = new List<GameObject>();

        // Stops an earlier load so it cannot keep adding monsters to the new list.
        StopAllCoroutines();
        InitPreview(false, 1024);
        mIsFinishLoad = false;
        StartCoroutine(CoLoadMonster(monsters, stat_weight_type, posPredefined, showHappy));
    }

    IEnumerator CoLoadMonster(List<MsgUserMonster> monsters, MonsterStatWeightType stat_weight_type, Vector3[] posPredefined, bool showHappy)
    {
        MonsterCostumePreviewController previewController = GetComponent<MonsterCostumePreviewController>();
        previewController.Reset();

        Vector3 hidePosition = new Vector3(1000.0f, 0.0f, 0.0f);

        for (int i = 0; i < monsters.Count; ++i)
        {
            MsgUserMonster um = monsters[i];
            MsgMonster mon = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid);
            MsgMonsterCostume costume = um.Costume();
            string prefabName = MonsterLoader.MonsterBattleSettingName(mon.base_resource_name, costume);

            UnityEngine.Object o = null;
            // The battle setting prefab for this base resource and costume loads at once if
            // cached. Otherwise the coroutine waits for the async load.
            if (TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.IsAssetCached(prefabName, typeof(GameObject)))
            {
                o = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(prefabName, typeof(GameObject)) as GameObject;
            }
            else
            {
                yield return StartCoroutine(
                    TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.LoadAsync(prefabName, typeof(GameObject), delegate (UnityEngine.Object result)
                    {
                        o = result;
                    })
                );
            }

            GameObject goMade = null;
            // Waits until the costumed model exists before setting it up.
            yield return StartCoroutine(
                MonsterLoader.LoadMonsterAsync(
                    mon.resource_name,
                    stat_weight_type,
                    Vector3.zero,
                    Quaternion.identity,
                    costume,
                    delegate (GameObject result)
                    {
                        goMade = result;
                    }));

            if (goMade == null)
            {
                yield break;
            }
            previewController.AddMonster(goMade);

            MonsterLoader.LoaderData.MonsterBornType bt = MonsterLoader.ConvertToBornType(stat_weight_type);
            string loaderName = (bt == MonsterLoader.LoaderData.MonsterBornType.SPECIAL) ? MonsterLoader.SpecialMonsterLoaderName(mon.resource_name, costume) : MonsterLoader.MonsterLoaderName(mon.resource_name, costume);
            string monsterPrefabName = MonsterLoader.MonsterPrefabName(mon.resource_name, costume);
            MonsterActor mMonsterActor = goMade.GetComponent<MonsterActor>();
            mMonsterActor.InitActor(mon);
            mMonsterActor.SetPreviewMode(true);
            MonsterSettingData mMonsterSettingData = goMade.GetComponent<MonsterSettingData>();
            // With a costume, the costume's texture names replace the monster's own.
            mMonsterSettingData.ResourceName = (costume == null) ? mon.resource_name : costume.texture_name;
            mMonsterSettingData.BaseResourceName = (costume == null) ? mon.base_resource_name : costume.base_texture_name;
            mMonsterActor.InsertAniNameToPlayMaker();
            // The DlgPreview layer lets the preview camera render the model.
            goMade.transform.SetLayerRecursively(LayerMask.NameToLayer("DlgPreview"));
            NcBillboard[] billboards = goMade.GetComponentsInChildren<NcBillboard>();
            // Billboard effects are pointed at the preview camera so they face it.
            foreach (NcBillboard bb in billboards) bb.ProperCamera = mCamera;

            Transform trRoot = mPreviewer.transform.Find("MonsterPreviewSpawnRoot");

            mMonsterActor.SetAlphaBlend(0f);
            goMade.transform.parent = trRoot;
            // Monsters past the end of posPredefined are placed at the spawn root's origin.
            if (i < posPredefined.Length)
            {
                goMade.transform.localPosition = posPredefined[i];
            }
            else
            {
                goMade.transform.localPosition = Vector3.zero;
            }
            // The model is moved 1000 units along x while it fades, then moved back.
            goMade.transform.localPosition += hidePosition;
            goMade.transform.localRotation = Quaternion.identity;
            mMonsters.Add(goMade);

            // fade
            for (float duration = 0.1f; duration > 0.0f; duration -= Time.deltaTime)
            {
                if (mMonsterActor != null)
                {
                    mMonsterActor.SetAlphaBlend(((0.1f - duration) * 10.0f));
                }
                else
                {
                    // A model destroyed mid-fade ends the whole load.
                    yield break;
                }
                yield return null;
            }

            if (mMonsterActor != null)
            {
                // Sets full alpha, since the last fade step can stop just short of 1.
                mMonsterActor.SetAlphaBlend(1.0f);
            }

            goMade.transform.localPosition -= hidePosition;

            // Uses the costume idle animation when the model has one, otherwise plain Idle.
            if (mMonsterActor.GetAnimationState("IdleCostume") != null)
            {
                mMonsterActor.PlayAnimation("IdleCostume", true);
            }
            else
            {
                mMonsterActor.PlayAnimation("Idle", true);
            }
        }
        previewController.SetCamera();

        if (SetOnMonsterLoadCompleted != null)
        {
            SetOnMonsterLoadCompleted(true);
        }

        mIsFinishLoad = true;

        yield break;
    }
}
