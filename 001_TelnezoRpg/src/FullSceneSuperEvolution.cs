/*
 * Runs the super-evolution full scene as a press-and-hold interaction. Holding the transparent
 * button plays the sequencer and finds its first USCutScenePause; releasing the button stops and
 * rewinds the sequencer. CoCountHold counts the unscaled hold time and, after 4.2 s, commits once
 * by starting DoHandleRequest. That coroutine passes the request to SetOnMessageFullScene and
 * waits up to 15 s for the pause to fire and for the response, which
 * OnPacketRspMonsterSuperEvolution receives through the handler registered in Start. It then
 * applies and preloads the evolved monster and resumes the cut scene, while a failure or timeout
 * closes the scene.
 */
using System;
using System.Collections;

using Protocol;
using TelnezoRpg;
using BestHTTP;
using Clover;
using UnityEngine;
using System.Collections.Generic;

public class FullSceneSuperEvolution : FullSceneMonsterRelated
{
    public enum SuperEvo
    {
        None = 0,
        SendEvoReq = 1,
    }
    /// <summary>
    /// Reset to None when a request starts and set by OnPacketRspMonsterSuperEvolution;
    /// DoHandleRequest polls it and OnBtnClose checks it.
    /// </summary>
    private enum ReqState
    {
        None = 0,
        ResOK = 1,
        ResFailed = 2
    }
    
    private UILabel mLblPushMsg = null;
    private UIButton mBtnPush = null;
    private UIButton mBtnClose = null;
    private bool mIsPressed = false;
    /// <summary>
    /// Latches to true once the hold passes BtnPushTime; after that, presses are ignored and the
    /// request starts only once.
    /// </summary>
    private bool mIsKeepGoing = false;
    /// <summary>
    /// Seconds the button must be held, measured in unscaled time.
    /// </summary>
    private const float BtnPushTime = 4.2f;
    private float mElapsedTime = 0f;
    private bool mIsPaused = false;
    private bool mRecvSucc = false;
    private WellFired.USCutScenePause mCsp = null;
    private ReqState mReqStat = ReqState.None;

	/// <summary>
	/// Joined as "&lt;SelectedMonsterId&gt;_&lt;TargetMonsterUid&gt;" into the request message.
	/// </summary>
	public static ulong SelectedMonsterId = 0;
	public static uint TargetMonsterUid = 0;

    /// <summary>
    /// Runs for the object's lifetime and checks once per frame; unscaled time makes the hold
    /// independent of Time.timeScale, so at 60 fps a steady hold commits after about 253 frames.
    /// </summary>
    private IEnumerator CoCountHold()
    {
        while (true)
        {
            if (mIsPressed)
            {
                mElapsedTime += UnityEngine.Time.unscaledDeltaTime;
                if (!mIsKeepGoing && mElapsedTime > FullSceneSuperEvolution.BtnPushTime)
                {
                    mIsKeepGoing = true;
                    // WaitClose lets FixedUpdate switch to ShowClose later.
                    mSkipState = SkipState.WaitClose;
                    StartCoroutine(DoHandleRequest());
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Does not call the base version, so only the close flow below runs here.
    /// </summary>
    protected override void FixedUpdate()
    {
        
        if (mSequencer != null)
        {
            mSeqRunTime = mSequencer.RunningTime;
        }
        else
        {
            mSeqRunTime = 0f;
        }

        // Acts only after the hold has committed, because WaitClose is set only there; it then
        // waits until the sequence is one second past mMonsterResultTime.
        if (mSeqRunTime >= mMonsterResultTime + 1f)
        {
            if (mSkipState == SkipState.WaitClose)
            {
                SetSkipState(SkipState.ShowClose);
            }
        }
        
        // The touch flag is consumed every tick, so a touch made before ShowClose is dropped
        // rather than kept.
        bool touched = mTouched;
        mTouched = false;
        if(mSkipState == SkipState.ShowClose)
        {
            if (touched)
            {
                SetSkipState(SkipState.DoingClose);
                UnloadFullScene();
            }
        }
    }
	
	protected override void Start()
	{
        base.Start();
        // The hold counter starts here and runs until this object is destroyed.
        StartCoroutine(CoCountHold());
        
        if (mTrUIRoot != null)
        {
            mLblPushMsg = mTrUIRoot.transform.Find("PushMsg").GetComponent<UILabel>();
            mBtnPush = mTrUIRoot.transform.Find("BtnTransparent").GetComponent<UIButton>();
            mBtnClose = mTrUIRoot.transform.Find("BtnClose").GetComponent<UIButton>();
            if(mBtnPush != null)
            {
                // Registered as a press handler, which fires on both press and release; OnBtnPush
                // casts the argument to bool.
                this.SetBtnPressHandler(mBtnPush.transform, "OnBtnPush");
            }
            
            if(mBtnClose != null)
            {
                this.SetBtnPressHandler(mBtnClose.transform, "OnBtnClose");
            }
        }
		
		// Paired with UnregisterPacketHandler in OnDestroy, as the back-button handler below is
		// paired with PopBackBtnHandler.
		Client.instance.RegisterPacketHandler (this, 101);
        SceneManager.PushBackBtnHandler(OnBtnClose);
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
        
        Client.instance.UnregisterPacketHandler (this);
        SceneManager.PopBackBtnHandler(OnBtnClose);
    }
    
    private void OnBtnClose()
    {
        // Once the hold has committed and a response of either kind has arrived, closing is
        // refused; while the response is still pending, closing is allowed.
        if (mIsKeepGoing && mReqStat != ReqState.None)
        {
            return;
        }
        DestroyFullScene();
    }

    private void DestroyFullScene()
    {
        NGUITools.SetActive(mBtnClose.gameObject, true);
        SetSkipState(SkipState.DoingClose);
        UnloadFullScene();
    }

    public void OnPacketRspMonsterSuperEvolution(HttpResponseCode httpCode, Result resCode, RspMonsterSuperEvolution rsp)
    {
        if(Check.IsRspOk(httpCode, resCode))
        {
            // On success the evolved monster becomes MonsterResult, which DoHandleRequest applies
            // once the wait ends.
            MonsterResult = rsp.user_monster;
            mReqStat = ReqState.ResOK;
        }
        else
        {
            mReqStat = ReqState.ResFailed;
        }
    }

    private IEnumerator DoHandleRequest()
    {
        mReqStat = ReqState.None;
        float deltaTime = 0f;
        
        // The message is sent only when a listener is set.
        if (FullSceneBase.SetOnMessageFullScene != null)
        {
            var msg = FullSceneSuperEvolution.SelectedMonsterId.ToString() + "_" + FullSceneSuperEvolution.TargetMonsterUid.ToString();
            FullSceneBase.SetOnMessageFullScene((int)SuperEvo.SendEvoReq, msg);
        }
        
        NGUITools.SetActive(mBtnClose.gameObject, false);

        // When no cut-scene pause was found during the press, there is nothing to resume, so the
        // scene closes at once.
        if (mCsp == null)
        {
            DestroyFullScene();
            yield break;
        }
        
		// Waits at most 15 s and leaves early only when a response has arrived and the pause has
		// fired; a response at 2 s with the pause at 3 s ends the wait at about 3 s.
		do
        {
            if (mCsp.IsFired && mIsPaused == false)
            {
                mIsPaused = true;
            }

            deltaTime += UnityEngine.Time.unscaledDeltaTime;
            yield return null;
            if (mReqStat != ReqState.None && mCsp.IsFired)
            {
                break;
            }
		}
        while(deltaTime < 15f);

        // A failed response, or no response after 15 s, closes the scene.
        if(mReqStat == ReqState.ResFailed || (deltaTime >= 15f && mReqStat == ReqState.None))
        {
            DestroyFullScene();
            yield break;
        }

        // The monster is applied and preloaded before Resume, so the rest of the cut scene plays
        // with it, and IsResumed prevents a second Resume; if the response arrived but the pause
        // never fired, this block does not run.
        if (mCsp != null && mCsp.IsFired && mCsp.IsResumed == false)
        {
            SetUserMonsterToMonsterResult(MonsterResult);
            yield return ResourceManager.instance.StartCoroutine(coPreloadMonster(FullSceneMonsterRelated.MonsterResult));
            mCsp.Resume();
        }
    }
    
    private void OnBtnPush(GameObject go, UnityEngine.Object isPressed)
    {
        if (mIsKeepGoing)
        {
            return;
        }
        mIsPressed = (bool)isPressed;
        // Reset on both press and release, so each hold is timed from zero.
        mElapsedTime = 0f;

        // Effects whose names contain these two strings are destroyed on every press and release.
        foreach (Transform child in mTrSceneRoot)
        {
            if (child.name.Contains("UI_SuperEvolution_01A") || child.name.Contains("UI_SuperEvolution_02A"))
            {   
                GameObject.Destroy(child.gameObject);
            }
        }

        if (mSequencer != null)
        {   
            if (mIsPressed)
            {
                if (mLblPushMsg != null)
                {
                    NGUITools.SetActive(mLblPushMsg.gameObject, false);
                }
                mSequencer.Play();

                // Check for cut scene pause.
                if (mSequencer.TimelineContainers != null)
                {
                    // Finds the first USCutScenePause among the events of each container's first
                    // timeline; the GetType comparison matches only that exact type.
                    mCsp = null;
                    for (int i = 0; i < mSequencer.TimelineContainerCount; i++)
                    {
                        WellFired.USTimelineContainer container = mSequencer.TimelineContainers[i];
                        if (container == null) 
                        {
                            continue;
                        }

                        if (container.Timelines != null && container.Timelines.Length > 0)
                        {
                            WellFired.USTimelineEvent timelineEvent = container.Timelines[0] as WellFired.USTimelineEvent;
                            if (timelineEvent != null)
                            {
                                Type csptype = typeof(WellFired.USCutScenePause);
                                foreach (var evt in timelineEvent.Events)
                                {
                                    if (evt.GetType() == csptype)
                                    {
                                        mCsp = evt as WellFired.USCutScenePause;
                                        // Setting i to the count ends the outer loop once the
                                        // inner break runs.
                                        i = mSequencer.TimelineContainerCount; // break.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A release before the commit stops and rewinds the sequence and shows the prompt
                // again; mCsp keeps the value found on the last press.
                mSequencer.Stop();
                mSequencer.RunningTime = 0;
                if (mLblPushMsg != null)
                {
                    NGUITools.SetActive(mLblPushMsg.gameObject, true);
                }
            }
        }
    }
}
