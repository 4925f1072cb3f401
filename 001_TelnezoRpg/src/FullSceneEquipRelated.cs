/*
 * Runs the equipment-draw full scene and then hands off to the multi-result panel. coLoadFullScene
 * records the scene names and loads the scene's asset bundle if needed. It then switches off the
 * global UI camera and adds the scene additively between the fade calls. Start blocks input on the
 * global UI camera, matches the local camera's size, plays the sequencer and starts the
 * box-opening effect in ShowBox. At 1.8 s of sequencer time, or on OnBtnAllSkip,
 * ShowMonster11Result clears the effects and spawns FullSceneEquip11Result from the static result
 * lists, which must be filled before the scene starts; OnDestroy restores the input mask and
 * resets the index statics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;
using UnityEngine.SceneManagement;
using BestHTTP;

public class FullSceneEquipRelated : FullSceneBase
{    
    /// <summary>
    /// Effect spawned by ShowBox; it is loaded synchronously when already cached and asynchronously
    /// otherwise.
    /// </summary>
    public const string UI_EFFECT_EQUIP_BOX_OPENUP      = "Effect_Common/UI_ResultBox_02A";

    /// <summary>
    /// In this class only WaitClose is assigned, by RemovePrevAll, and OnBtnSkip reacts only in
    /// ShowSkip.
    /// </summary>
    protected enum SkipState
    {
        Wait,
        ShowSkip,
        DoingSkip,
        WaitClose,
        ShowClose,
        DoingClose,
    }
    
    /// <summary>
    /// Static, so the values outlive the scene; OnDestroy puts all three back to 1.
    /// </summary>
    public static int CurrIdx = 1;
    public static int LastIdx = 1;
    public static int TotalIdx = 1;

    public static List<MsgEquipReward> EquipResults;  
    /// <summary>
    /// Set by ShowMonster11Result; while it is true, FixedUpdate returns at once, so the result
    /// panel is created only once.
    /// </summary>
    public static bool SkipAll;
    public static uint ShopItemUid;
    
    /// <summary>
    /// Passed to the result panel together with AllItemResults; nulled in OnDestroy.
    /// </summary>
    public static List<MsgEquipReward> AllEquipResults;
    public static List<MsgUserItem> ItemResults;
    public static List<MsgUserItem> AllItemResults;

    protected GameObject goSkip;
    protected GameObject goClose;

    protected float mMonsterResultTime = 0f;
    protected float mSeqRunTime = 0f;
    protected float mSeqTotalTime = 0f;
    
    protected WellFired.USSequencer mSequencer;

    /// <summary>
    /// Set by the button handlers and cleared on every FixedUpdate tick.
    /// </summary>
    protected bool mTouched;

    private bool mTestMode = false;

    /// <summary>
    /// Holds the global UI camera's event mask from Start so OnDestroy can put it back; the default
    /// -1 sets every bit, which selects all layers.
    /// </summary>
    protected LayerMask mPrevLayerMask = -1;

    private int mResultIdx = 0;

    private bool mMonsterResultAlreadyShow = false;

    protected SkipState mSkipState = SkipState.Wait;
    
    /// <summary>
    /// Static so it can run before any instance of the scene exists; it stores the names in the
    /// static fields before loading.
    /// </summary>
    public static IEnumerator coLoadFullScene(string sceneName, string rootName)
    {
        LoadingPanel.Show(true);

        
        LatestSceneName = sceneName;
        LatestRootName = rootName;

        CurrFullSceneName = sceneName;

        LoadingPanel.Hide();

        var bs = GlobalGOHolder.MainGameObject.GetComponent<BaseScene>();
        if (bs != null)
            bs.FadeIn(false);
        
        // A bundle that is already loaded skips straight to the scene load.
        if (!ResourceManager.instance.IsAssetBundleLoaded(sceneName))
            yield return ResourceManager.instance.StartCoroutine(ResourceManager.instance.LoadAssetBundleAsync(sceneName));
        
        GlobalGOHolder.UICamera.SetActive(false);

        // Additive loading keeps the current scene underneath; the loop yields one frame at a time
        // until loading finishes, and only then is FadeOut called.
        AsyncOperation ao = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
        while(!ao.isDone)
        {
            yield return null;
        }
        
        if (bs != null)
            bs.FadeOut(false);
    }

    private void LoadCustomLoader()
    {
        
    }
    
    // Use this for initialization
    protected override void Start ()
    {   
        base.Start();

        var uiCam = GlobalGOHolder.UICamera;
        if (uiCam == null)  //테스트 모드
        {
            mTestMode = true;
            LatestRootName = "FullScene";
        }
        else
        {
            LoadCustomLoader();
            
            UICamera gUiCamera = uiCam.GetComponent<UICamera>();
            if (gUiCamera != null)
            {
                // The saved mask is replaced with 0 so the global UI camera delivers no input
                // events while the full scene runs; OnDestroy restores it.
                mPrevLayerMask = gUiCamera.eventReceiverMask;
                gUiCamera.eventReceiverMask = 0;                
            }
        }
        
        if (mTrSceneRoot != null)
        {
            Camera cam = null;
            Camera gUiRootCam = null;

            var trCam = mTrUIRoot.Find("Camera");
            if (trCam != null)
            {
                cam = trCam.GetComponent<Camera>();
            }
            if (uiCam != null)
            {
                gUiRootCam = uiCam.GetComponent<Camera>();
            }            

            if (gUiRootCam != null && cam != null)
            {
                // Copies the global UI camera's orthographic size so the local UI renders at the
                // same scale.
                cam.orthographicSize = gUiRootCam.orthographicSize;
            }
            
            // The null-conditional leaves mSequencer null when there is no "Sequence" child;
            // FixedUpdate then reads a run time of 0 and never reaches the 1.8 s hand-off.
            mSequencer = mTrSceneRoot.Find("Sequence")?.GetComponent<WellFired.USSequencer>();
            if (mSequencer != null)
            {
                mSeqTotalTime =  mSequencer.Duration;
                mSeqRunTime = mSequencer.RunningTime;

                // An AutoPlaySequence in the scene is pointed at this sequencer and enabled so it
                // plays it; without one, the sequencer is played directly.
                var ap = mTrSceneRoot.GetComponentInChildren<WellFired.AutoPlaySequence>();
                if (ap != null)
                {
                    ap.sequence = mSequencer;
                    ap.enabled = true;
                    NGUITools.SetActive(ap.gameObject, true);
                }
                else
                {
                    mSequencer.Play(); 
                }
            }

            StartCoroutine(ShowBox());
        }
    }
    
    /// <summary>
    /// Jumps straight to the result panel without waiting for the 1.8 s mark.
    /// </summary>
    void OnBtnAllSkip()
    {
        ShowMonster11Result();
    }
    
    void OnBtnNextOrClose()
    {
        mTouched = true;
    }     

    /// <summary>
    /// A skip is accepted only in ShowSkip and not during the PLAY_SUMMON_RESULT_SKIP tutorial
    /// step.
    /// </summary>
    void OnBtnSkip()
    {
        bool isTutorial = TutorialManager.instance.CurrTutorialStep == TutorialStep.PLAY_SUMMON_RESULT_SKIP;
        if (mSkipState == SkipState.ShowSkip && !isTutorial)
        {
            mTouched = true;            
        }
    }
        
    protected override void OnDestroy()
    {
        // The mask is restored first, then the statics are reset, and base cleanup runs last.
        if (GlobalGOHolder.UICamera != null)
        {   
            UICamera gUiCamera = GlobalGOHolder.UICamera.GetComponent<UICamera>();
            if (gUiCamera != null)
            {
                gUiCamera.eventReceiverMask = mPrevLayerMask;
            }
        }
        CurrIdx = 1;
        LastIdx = 1;
        TotalIdx = 1;
        AllEquipResults = null;
        base.OnDestroy();
    }

    private void ShowMonster11Result()
    {
        // SkipAll is set first so that FixedUpdate stops calling this method on later ticks.
        SkipAll = true;
        RemovePrevAll();

        // The panel is spawned under the local UI root, and closing it unloads the whole full
        // scene through the SetOnClose callback.
        GameObject goAsset = ResourceManager.instance.Load("UI/FullScene/FullSceneEquip11Result", null) as GameObject;
        GameObject goEquip11Result = NGUITools.AddChild(mTrUIRoot.gameObject, goAsset);
            
        if (goEquip11Result != null)
        {
            var equip11 = goEquip11Result.GetComponent<FullSceneEquip11Result>();
            if (equip11 != null)
            {
                equip11.SetUserItems(AllItemResults);
                equip11.SetUserEquips(AllEquipResults);
                equip11.SetShopItem(ShopItemUid, 0);
                equip11.SetOnClose = () =>
                {
                    UnloadFullScene();
                };
            }
        }
    }

    private void RemovePrevAll()
    {
        // Marks the close phase, then destroys every effect under the effect root and the close
        // object; Unity removes them at the end of the frame.
        mSkipState = SkipState.WaitClose;

        GameObject goEffectRoot = GameObject.Find("FullSceneEffectRoot");
        if (goEffectRoot != null)
        {
            foreach (Transform child in goEffectRoot.transform)
            {
                UnityEngine.Object.Destroy(child.gameObject);
            }
        }
        if (goClose != null)
        {
            UnityEngine.Object.Destroy(goClose);
            goClose = null;
        }
    }
        
    private IEnumerator ShowBox()
    {
        GameObject goFullSceneEffectRoot = GameObject.Find("FullSceneEffectRoot");
        if (goFullSceneEffectRoot != null)
        {
            GameObject prefab = null;
            // A cached asset loads synchronously; otherwise the coroutine waits on
            // ResourceManager's own coroutine while the callback stores the loaded prefab.
            if (ResourceManager.instance.IsAssetCached(UI_EFFECT_EQUIP_BOX_OPENUP, typeof(GameObject)))
            {
                prefab = ResourceManager.instance.Load(UI_EFFECT_EQUIP_BOX_OPENUP, typeof(GameObject)) as GameObject;
            }
            else
            {
                yield return ResourceManager.instance.StartCoroutine(
                    ResourceManager.instance.LoadAsync(UI_EFFECT_EQUIP_BOX_OPENUP
                    , typeof(GameObject), (result) =>
                    {
                        prefab = (GameObject)result;
                    }));
            }

            GameObject goInstantiate = GameObject.Instantiate(prefab);
            if (goInstantiate != null)
            {
                goInstantiate.transform.localPosition = Vector3.zero;
                goInstantiate.transform.localRotation = Quaternion.identity;
                goInstantiate.transform.localScale = Vector3.one;
                
                if (goFullSceneEffectRoot != null)
                {
                    goInstantiate.transform.parent = goFullSceneEffectRoot.transform;
                }
            }
            
            SoundManager.instance.PlaySound(SoundManager.SoundType.battle_result_boxready, 0f);
            SoundManager.instance.PlaySound(SoundManager.SoundType.battle_result_boxready, 1f);            
            SoundManager.instance.PlaySound(SoundManager.SoundType.reward_magicstone_get, 2f);

            // After two seconds the box effect is cleared and the summon light is hidden.
            yield return new WaitForSeconds(2f);

            RemovePrevAll();

            var summon = GameObject.Find("FullSceneBG/Result_Image/Summons/BgLight_Summons").gameObject;
            NGUITools.SetActive(summon, false);
        }
    }    
    
    protected virtual void FixedUpdate()
    {
        // Once the result panel is up, nothing else in this method runs.
        if (SkipAll) return;

        bool touched = mTouched;
        mTouched = false;
        
        if (mSequencer != null)
        {
            mSeqRunTime = mSequencer.RunningTime;
        }
        else
        {
            mSeqRunTime = 0f;
        }
                
        // Hands off once the sequencer has run for 1.8 s; SkipAll, set inside ShowMonster11Result,
        // keeps this from repeating.
        if (mSeqRunTime >= 1.8f)
        {
            ShowMonster11Result();
        }
    }
}
