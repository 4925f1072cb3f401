/*
 * Plays a two-step pledge scene driven by mState. OnDialogRefresh prepares the effects and NPC
 * texture, starts CoPromiseScript, and sets state Begin after 1.1 s. For each step, the coroutine
 * types a message, waits for the typewriter callback, shows the hold controls and then waits for
 * the step's end state. LateUpdate turns a continuous 3-second hold into a completed pledge, plays
 * the end effect and sound, and EndPromise advances the state 1.5 s later. After the second
 * pledge, the success NPC sequence plays and the dialog closes itself. Closing is refused before
 * two pledges, and SetData has to run before refresh.
 */
using UnityEngine;
using System.Collections;
using TelnezoRpg;
using Clover;
using Protocol;

public class DlgPromise_Script : Dialog
{
    public static string Path = "UI/Lobby/DailyBonus/Promise/DlgPromise_Script";

    public const string UI_EFFECT_LOOP = "Effect_Common/UI_GrowthContract_Loop";
    public const string UI_EFFECT_END = "Effect_Common/UI_GrowthContract_end";

    /// <summary>
    /// Number of completed holds. It chooses the message in UpdateMessage and the next state in
    /// EndPromise, and close is allowed only once it reaches 2.
    /// </summary>
    private int mCntPromise;
    private bool mOnPress;
    /// <summary>
    /// Seconds of the current hold, counted in unscaled time and reset on every press or release.
    /// </summary>
    private float mElapsedOnPress;
    /// <summary>
    /// Cached parent for the effect instances, resolved by UIEffectRoot.
    /// </summary>
    private Transform sTrRootEffect;

    private GameObject mPrefabLoop;
    private GameObject mGoInstantiateLoop;
    private GameObject mPrefabEnd;
    private GameObject mGoInstantiateEnd;
    float mPressedTime;

    Transform mTrClose; // 닫기버튼
    Transform mTrConfirm; // 확인버튼
    Transform mTrTextConfirm; // 확인 텍스트 (활성화 동기화를 위한 변수)
    UITexture mTexCharacter;
    UILabel mLblMessage;
    TypewriterEffect mTEMessage;
    ScaleHand mSHHand; // 떨림 연출
    Protocol.MsgPromise mPromise;
    UISprite mTouchIcon;
    UISprite mTouchIconFill;

    State mState;

    /// <summary>
    /// States only move forward. Each wait loop in CoPromiseScript checks mState once per frame.
    /// </summary>
    private enum State { None, Begin, Promise1Ongoing, Promise1MessageEnd, Promise1End,
        Promise2Ongoing, Promise2MessageEnd, Promise2End}

    protected override void OnDialogInit()
    {
        mTrClose = GetDialogChild("BtnClose");
        mTrConfirm = GetDialogChild("BtnConfirm");
        mTrTextConfirm = GetDialogChild("TxtConfirm");
        mTEMessage = GetDialogChild("TxtMessage").GetComponent<TypewriterEffect>();
        mTexCharacter = GetDialogChild("Character").GetComponent<UITexture>();
        mLblMessage = GetDialogChild("TxtMessage").GetComponent<UILabel>();
        // Adds ScaleHand only if the hand object doesn't already have one.
        mSHHand = NGUITools.AddMissingComponent<ScaleHand>(GetDialogChild("Hand").gameObject);
        mTouchIcon = GetDialogChild("BtnConfirm/Icon").GetComponent<UISprite>();
        mTouchIconFill = GetDialogChild("BtnConfirm/IconFill").GetComponent<UISprite>();
        
        // 초기 셋팅
        NGUITools.SetActive(mTrClose.gameObject, false);
        mLblMessage.text = string.Empty;
        ShowControls(false);

        // 버튼 핸들러
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        // A press handler rather than a click handler, so OnBtnPress gets both press and release
        // and can time the hold.
        this.SetBtnPressHandler("Dialog/BtnConfirm", "OnBtnPress");

        UIButton button = GetDialogChild("BtnConfirm").GetComponent<UIButton>();

        if (button != null)
        {
            // The button's own sound is turned off. OnBtnPress plays a looping sound while it is
            // held instead.
            button.soundType = SoundManager.SoundType.none;
        }
    }

    protected override void OnDialogRefresh()
    {
        Update3DEffect();
        UpdateCharacter();
        StartCoroutine(CoPromiseScript());

        // The coroutine idles until PromiseBegin sets Begin 1.1 s later.
        Invoke("PromiseBegin", 1.1f );
    }

    void PromiseBegin()
    {
        mState = State.Begin;
    }

    public void SetData(uint promise_uid)
    {
        mPromise = GameDataManager.instance.GetPromise(promise_uid);
    }

    IEnumerator CoPromiseScript()
    {
        while (mState !=  State.Begin)
        {
            yield return null;
        }

        ShowControls(false);
        UpdateMessage();
        mTEMessage.ResetToBeginning();
        mTEMessage.enabled = true;
        mTEMessage.onFinished.Clear();
        // Clearing first makes sure only this step's callback runs when typing finishes.
        mTEMessage.onFinished.Add(new EventDelegate(this, "Promise1End"));       
            
        while(mState != State.Promise1MessageEnd)
        {
            yield return null;
        }

        ShowControls(true);

        while (mState != State.Promise1End)
        {
            yield return null;
        }

        ShowControls(false);
        // mCntPromise is now 1, so the message becomes the first talk of failure_npc_seq.
        UpdateMessage();
        mTEMessage.ResetToBeginning();
        mTEMessage.enabled = true;
        mTEMessage.onFinished.Clear();
        mTEMessage.onFinished.Add(new EventDelegate(this, "Promise2End"));

        while (mState != State.Promise2MessageEnd)
        {
            yield return null;
        }

        ShowControls(true);

        while (mState != State.Promise2End)
        {
            yield return null;
        }
        // The character stays darkened while the success NPC sequence plays. Its callback restores
        // the color and closes; the close goes through because mCntPromise is already 2.
        mTexCharacter.color = ColorHelper.black;

        NPCTalkManager.instance.PlayNPCTalkSequence(mPromise.success_npc_seq, () => 
        {
            mTexCharacter.color = ColorHelper.white;
            OnBtnClose();
        });

        yield break;
    }

    void Promise1End()
    {
        mState = State.Promise1MessageEnd;
    }

    void Promise2End()
    {
        mState = State.Promise2MessageEnd;
    }

    /// <summary>
    /// The fill is the hold time over 3 s, clamped to 0..1, e.g. 1.5 s gives 0.5. Using unscaled
    /// time keeps the hold working when the time scale is changed.
    /// </summary>
    void LateUpdate()
    {
        if( mOnPress == true )
        {
            mElapsedOnPress += Time.unscaledDeltaTime;

            if (mTouchIconFill != null)
            {
                mTouchIcon.alpha = 0.3f;
                mTouchIconFill.fillAmount = Mathf.Clamp01(mElapsedOnPress / 3.0f);
            }

            if (mElapsedOnPress > 3.0f)
            {
                // Clearing the flag first means this block runs once per hold, so a long hold adds
                // only one pledge.
                mOnPress = false;

                mCntPromise++;

                // 서약 진행중에는 홀딩액션을 비활성화 한다
                if (mGoInstantiateLoop.activeSelf)
                {
                    mGoInstantiateLoop.SetActive(false);
                }

                mTouchIcon.alpha = 1.0f;
                mTouchIconFill.fillAmount = 0;

                var ncStickOnCamera = mGoInstantiateEnd.GetComponentInChildren<NcStickOnCamera>(true);

                // From the second pledge on, the end effect no longer repositions itself on
                // replay. CorrectPosition places it at the confirm button instead.
                if (mCntPromise > 1)
                {
                    ncStickOnCamera.RepositionOnReplay = false;
                }

                NsEffectManager.RunReplayEffectEx(mGoInstantiateEnd, false, false, false);

                StartCoroutine(Utils.CorrectPosition(mGoInstantiateEnd, Utils.FindUICam(), mTrConfirm.position, Vector3.zero));
                
                // 1서약 완료
                if (mCntPromise == 1)
                {
                    SoundManager.instance.PlaySound(SoundManager.SoundType.monster_gem_powerupfail);
                }
                // 2서약 완료
                else if (mCntPromise == 2)
                {
                    SoundManager.instance.PlaySound("battle_victory", 0f, true);
                    SoundManager.instance.SetPlayingBGMVolume(0.2f);
                }

                // EndPromise moves to the end state that matches the current count once 1.5 s have
                // passed.
                Invoke("EndPromise", 1.5f);
            }
        }
    }

    /// <summary>
    /// Loads and instantiates each effect only once, so later refreshes reuse the same instances.
    /// Both start inactive, and the end effect is set up for replay.
    /// </summary>
    void Update3DEffect()
    {
        if (mPrefabLoop == null)
        {
            mPrefabLoop = ResourceManager.instance.Load(UI_EFFECT_LOOP, typeof(GameObject)) as GameObject;
        }

        if (mGoInstantiateLoop == null)
        {
            mGoInstantiateLoop = Instantiate3dEffect(mPrefabLoop, UIEffectRoot(), Vector3.one);
            mGoInstantiateLoop.SetActive(false);
        }

        if (mPrefabEnd == null)
        {
            mPrefabEnd = ResourceManager.instance.Load(UI_EFFECT_END, typeof(GameObject)) as GameObject;
        }

        if (mGoInstantiateEnd == null)
        {
            mGoInstantiateEnd = Instantiate3dEffect(mPrefabEnd, UIEffectRoot(), Vector3.one);
            mGoInstantiateEnd.SetActive(false);

            NsEffectManager.SetReplayEffect(mGoInstantiateEnd, false, true);
        }
    }

    void UpdateCharacter()
    {
        if (mPromise == null)
            return;

        string path = string.Format("UI/NPC/Src/{0}", mPromise.img);

        mTexCharacter.mainTexture = ResourceManager.instance.Load(path, typeof(Texture)) as Texture;
    }

    /// <summary>
    /// Text is set only for counts 0 and 1. A missing or empty failure sequence leaves the previous
    /// text in place.
    /// </summary>
    void UpdateMessage()
    {
        if (mCntPromise == 0)
        {
            mLblMessage.text = StringTable.Get(mPromise.start_seq_uid);
        }
        else if (mCntPromise == 1)
        {
            MsgNPCTalkSequence sequence = GameDataManager.instance.GetNPCTalkSequence(mPromise.failure_npc_seq);

            if (sequence != null && sequence.talks != null && sequence.talks.Count > 0)
            {
                mLblMessage.text = StringTable.Get(sequence.talks[0].text);
            }
        }
    }

    void ShowControls(bool b)
    {
        NGUITools.SetActive(mSHHand.gameObject, b);
        NGUITools.SetActive(mTrConfirm.gameObject, b);
        NGUITools.SetActive(mTrTextConfirm.gameObject, b);
    }   

    /// <summary>
    /// Every press or release resets the icon alpha and fill. A press starts timing, hides the hand
    /// and shows the loop effect at the button. A release stops the sound and zeroes the timer, so
    /// a pledge needs one unbroken 3-second hold.
    /// </summary>
    void OnBtnPress( GameObject go, bool isPressed)
    {
        mTouchIcon.alpha = 1.0f;
        mTouchIconFill.fillAmount = 0.0f;

        if( isPressed )
        {
            mOnPress = true;
            mElapsedOnPress = 0.0f;
            SoundManager.instance.PlaySound("monster_gem_poweruptry", 0f, true);

            if (mSHHand.gameObject.activeSelf)
            {
                NGUITools.SetActive(mSHHand.gameObject, false);
            }

            if (!mGoInstantiateLoop.activeSelf)
            {
                NGUITools.SetActive(mGoInstantiateLoop, true);
                StartCoroutine(Utils.CorrectPosition(mGoInstantiateLoop, Utils.FindUICam(), mTrConfirm.position, Vector3.zero));
            }
        }
        else
        {
            SoundManager.instance.StopSound("monster_gem_poweruptry");
            mOnPress = false;
            mElapsedOnPress = 0.0f;

            //손을 뗏을경우 Loop 는 잠시 꺼두고있다가 이펙트 시작하면 다시 켜준다
            if( mGoInstantiateLoop.activeSelf )
            {
                NGUITools.SetActive(mGoInstantiateLoop, false);
            }
        }
    }

    void EndPromise()
    {
        if (mCntPromise == 1)
        {
            mState = State.Promise1End;
        }
        else if (mCntPromise == 2)
        {
            mState = State.Promise2End;
        }
    }
    //3D 이펙트 담당
    GameObject Instantiate3dEffect(GameObject goEffect, Transform trParent, Vector3 localScale)
    {
        // transform.parent keeps the world pose, so the zero position, identity rotation and given
        // scale set above take effect in world terms under the parent.
        GameObject goInstance = GameObject.Instantiate(goEffect) as GameObject;

        if (null != goInstance)
        {
            goInstance.transform.localPosition = Vector3.zero;
            goInstance.transform.localRotation = Quaternion.identity;
            goInstance.transform.localScale = localScale;

            if (trParent != null)
            {
                goInstance.transform.parent = trParent;
            }
        }

        return goInstance;
    }

    Transform UIEffectRoot()
    {
        // Prefers GlobalGOHolder.ThreeDRoot and falls back to the object named "3D Root". If
        // neither exists it returns null, and the effects are left without a parent.
        if (sTrRootEffect == null)
        {
            if (GlobalGOHolder.ThreeDRoot != null)
            {
                sTrRootEffect = GlobalGOHolder.ThreeDRoot.transform;
            }
            else
            {
                GameObject go = GameObject.Find("3D Root");

                if (go != null)
                {
                    sTrRootEffect = go.transform;
                }
            }
        }

        return sTrRootEffect;
    }

    protected override void OnBtnClose()
    {
        // 2서약 완료전에 팝업이 닫기는경우 특수상황이므로
        // 서약 출발 및 진행중에 팝업을 닫는다면 동작시키지 않는다
        if (mCntPromise < 2)
        {
            return;
        }

        // 팝업 닫는시점에 이펙트도 정리한다.
        if (mPrefabLoop != null)
        {
            // Destroys the effect instances, then restores the BGM volume that was lowered at the
            // second pledge and stops the victory sound.
            Destroy(mGoInstantiateLoop.gameObject);
            mGoInstantiateLoop = null;
        }

        if (mPrefabEnd != null)
        {
            Destroy(mGoInstantiateEnd.gameObject);
            mGoInstantiateEnd = null;
        }

        SoundManager.instance.SetPlayingBGMVolume(1f);
        SoundManager.instance.StopSound("battle_victory");

        base.OnBtnClose();
    }

    /// <summary>
    /// On each enable, sets the scale to 2 and ping-pongs it between 2 and 1 over 0.8 s legs. Each
    /// completed leg toggles the sprite's visibility. Any earlier tween is cancelled first, so only
    /// one runs at a time.
    /// </summary>
    class ScaleHand : MonoBehaviour
    {
        bool active;
        int mTweenId;

        void OnEnable()
        {
            Scale(2);
            active = true;

            if (mTweenId != 0) LeanTween.cancel(mTweenId);
            mTweenId = LeanTween.value(gameObject, Scale, 2, 1, 0.8f)
                .setLoopPingPong()
                .setEaseOutQuad()
                .setOnComplete(() =>
                {
                    active = !active;

                    var sprite = GetComponent<UISprite>();
                    if (sprite != null)
                        sprite.enabled = active;
                })
                .setOnCompleteOnRepeat(true).id;
        }

        public void Scale(float val)
        {
            transform.localScale = new Vector3(val, val, val);
        }
    }
}
