/*
 * Moves a camera around a monster along authored paths: a short fly-in, then a repeating orbit. A
 * one-finger drag scrubs the orbit and tilts the camera, and a pinch changes the field of view.
 * Start reads the path nodes under the child Mid into mAssocCamKey2List, which the tweens and
 * dragging follow, and it snapshots the positions of the serialized PathPoint arrays.
 * CorrectPathes reshapes the selected serialized paths around the monster's mesh bounds and sets
 * mMainCam, and InitMainCamera acts only once mMainCam is set. StartSequence runs coSequences,
 * which turns state requests into LeanTween tweens; a touch pauses the orbit, and after release
 * AutoCameraStart eases pitch and zoom back and asks the orbit to resume where it stopped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class FullSceneMonthlyMonster_Interactive : MonoBehaviour
{
    /// <summary>
    /// The Req states are requests that coSequences turns into a tween on its next frame. InSeq and
    /// TurnSeq mark a running fly-in or orbit. Pause is set by a touch, so a finishing tween does
    /// not queue the next step.
    /// </summary>
    private enum SeqState
    {
        None,
        ReqInSeq,
        InSeq,
        ReqTurnSeq,
        TurnSeq,
        Pause,
    }

    /// <summary>
    /// Bit flags kept in mStatus; OnTouch is set from touch start until release.
    /// </summary>
    private enum TouchStat
    {
        None = 0,
        OnTouch = 1 << 0,
    }

    /// <summary>
    /// Slot indices into mTweener. coSequences also uses the Turn and Pitch values (0 and 1) as
    /// indices into mStrKeys, which picks In_Path and In_LookAt.
    /// </summary>
    private enum TweenObject
    {
        Turn,
        Pitch,
        Zoom,
    }

    /// <summary>
    /// Output of IntersectLinePlane: param is the fraction from start to end and position is the
    /// hit point. Reset clears only param, so position keeps its old value unless a case sets it.
    /// </summary>
    private struct IntersectResult
    {
        public float param;
        public Vector3 position;

        public void Reset()
        {
            this.param = 0.0f;
        }

        public enum IntersectType
        {
            IntersectNone,
            IntersectNormal,
            IntersectCoincident,
            IntersectDegenerated,
        }
    }

    #region constants
    const float IN_DURATION = 2.0f;

    /// <summary>
    /// Base for the orbit length: coSequences uses 70 minus TURN_DURATION times mCamRadius over
    /// CAMERA_STANDARD_RADIUS as seconds per lap, so at the standard radius of 2.5 one lap takes 35
    /// seconds.
    /// </summary>
    const float TURN_DURATION = 35.0f;

    const float PITCH_RECALL_DURATION = 2.0f;

    /// <summary>
    /// Largest drag pitch in degrees, applied both up and down.
    /// </summary>
    const float LIMIT_PITCH = 15.0f;

    const float AUTO_CAMERA_DELAY = 2.0f;

    const float INIT_CAMERA_FOV = 45;

    const float CAMERA_STANDARD_RADIUS = 2.5f;
    #endregion

    #region public serialized fields
    [SerializeField]
    public Transform mTrCamera;

    [SerializeField]
    public PathPoint[] mTrMidInPath;

    [SerializeField]
    public PathPoint[] mTrMidInLookAt;

    [SerializeField]
    public PathPoint[] mTrMidTurnPath;

    [SerializeField]
    public PathPoint[] mTrMidTurnLookAt;

    /// <summary>
    /// coCorrectPathes clamps the fitted camera radius into this range.
    /// </summary>
    [SerializeField]
    public float mMinDist = 1.0f;

    [SerializeField]
    public float mMaxDist = 4.0f;

    /// <summary>
    /// ZoomCamera keeps the field of view, in degrees, inside this range.
    /// </summary>
    [SerializeField]
    public float mMinFoV = 10.0f;

    [SerializeField]
    public float mMaxFoV = 60.0f;

    [SerializeField]
    public float mScaleFactor = 1.0f;

    [SerializeField]
    public float mSensitivityX = 1.0f;

    [SerializeField]
    public float mSensitivityY = 1.0f;
    #endregion

    #region privates
    private TouchStat mStatus = TouchStat.None;

    /// <summary>
    /// Running LeanTween handles, one per TweenObject slot; each completion callback nulls its own
    /// slot.
    /// </summary>
    private LTDescr[] mTweener = new LTDescr[3];

    private Vector2 mPrevTouchPosition = Vector2.zero;

    /// <summary>
    /// Current position along the path as a 0 to 1 fraction. Both the tween update and dragging
    /// write it, and it is the resume point after a pause.
    /// </summary>
    private float mPrevPercentage;

    /// <summary>
    /// Only x is used: the pitch in degrees that every camera update writes into the camera's x
    /// rotation.
    /// </summary>
    private Vector3 mPrevPitch = Vector3.zero;

    /// <summary>
    /// Fraction the next sequence tween starts from; it is reset to 0 after each tween completes.
    /// </summary>
    private float mReqStartVal;

    private float mCamRadius;

    private SeqState mCurrSeqState;

    private SkinnedMeshRenderer mRenderer;

    /// <summary>
    /// Maps each name in mStrKeys to a list with one Transform array per child of that named node
    /// under Mid. Each array holds that child's own children as path points.
    /// </summary>
    private Dictionary<string, List<Transform[]>> mAssocCamKey2List;

    /// <summary>
    /// World positions of the serialized turn and in path points, captured in GetPathes.
    /// coCorrectPathes rebuilds moved points from these, so repeated corrections do not compound.
    /// </summary>
    private List<List<Vector3>> mInitPosTurnPath;

    private List<List<Vector3>> mInitPosInPath;

    private Camera mMainCam;
    #endregion

    private string[] mStrKeys = new string[] { "In_Path", "In_LookAt", "Turn_Path", "Turn_LookAt" };
    private int mSelIdxIn;
    private int mSelIdxTurn;

    void Start()
    {
        mAssocCamKey2List = new Dictionary<string, List<Transform[]>>();

        mSelIdxIn = 0;
        mSelIdxTurn = 0;

        GetPathes();
        EnableTouch(true);
    }

    void GetPathes()
    {
        mAssocCamKey2List.Clear();

        Transform mid = transform.Find("Mid");
        if (mid != null)
        {
            Transform trByNames = null;
            for (int i = 0; i < mStrKeys.Length; ++i)
            {
                string curKey = mStrKeys[i];
                trByNames = mid.Find(curKey);

                if (trByNames != null)
                {
                    if (!mAssocCamKey2List.ContainsKey(curKey) || mAssocCamKey2List[curKey].Count != trByNames.childCount)
                    {
                        mAssocCamKey2List.Add(curKey, new List<Transform[]>());
                    }

                    // Child j of the named node becomes list entry j, so the list index is the
                    // path index chosen by mSelIdxIn or mSelIdxTurn.
                    for (int j = 0; j < trByNames.childCount; ++j)
                    {
                        Transform curTrList = trByNames.GetChild(j);
                        if (curTrList != null)
                        {
                            mAssocCamKey2List[curKey].Add(new Transform[curTrList.childCount]);

                            for (int k = 0; k < curTrList.childCount; ++k)
                            {
                                mAssocCamKey2List[curKey][j][k] = curTrList.GetChild(k);
                            }
                        }
                    }
                }
            }
        }

        if (mTrMidTurnPath != null)
        {
            mInitPosTurnPath = new List<List<Vector3>>();
            for (int j = 0; j < mTrMidTurnPath.Length; ++j)
            {
                mInitPosTurnPath.Add(new List<Vector3>());

                for (int k = 0; k < mTrMidTurnPath[j].Points.Length; ++k)
                {
                    mInitPosTurnPath[j].Add(mTrMidTurnPath[j].Points[k].transform.position);
                }
            }
        }

        if (mTrMidInPath != null)
        {
            mInitPosInPath = new List<List<Vector3>>();
            for (int j = 0; j < mTrMidInPath.Length; ++j)
            {
                mInitPosInPath.Add(new List<Vector3>());

                for (int k = 0; k < mTrMidInPath[j].Points.Length; ++k)
                {
                    mInitPosInPath[j].Add(mTrMidInPath[j].Points[k].transform.position);
                }
            }
        }
    }

    public void CorrectPathes(GameObject goMonster, MsgUserMonster userMonster)
    {
        StartCoroutine(coCorrectPathes(goMonster, userMonster));
    }

    /// <summary>
    /// Fits the selected in and turn paths around the monster's mesh bounds. It returns without
    /// changes if either argument is null, no mesh child is found, the snapshot lists are empty or
    /// a selected index is past their end.
    /// </summary>
    IEnumerator coCorrectPathes(GameObject goMonster, MsgUserMonster userMonster)
    {
        if (goMonster != null && userMonster != null)
        {
            MsgMonsterCostume costume = userMonster.Costume();
            MsgMonster mon = GameDataManager.instance.GetMonster(userMonster.monster_uid);
            // A costume's texture names take priority over the monster's resource names when
            // looking up the mesh child; the base name is the fallback.
            string res_name = costume == null ? mon.resource_name : costume.texture_name;
            string base_res_name = costume == null ? mon.base_resource_name : costume.base_texture_name;
            Transform t = goMonster.transform.FindChildRecursively(res_name);
            if (t == null)
            {
                t = goMonster.transform.FindChildRecursively(base_res_name);
            }

            if (t == null)
            {
                yield break;
            }
            
            if (mInitPosInPath.Count == 0 || mInitPosTurnPath.Count == 0 
                || mSelIdxIn >= mInitPosInPath.Count || mSelIdxTurn >= mInitPosTurnPath.Count)
            {
                yield break;
            }

            mRenderer = t.GetComponent<SkinnedMeshRenderer>();
            // This is the only place mMainCam is assigned; InitMainCamera, OnTouchDown and
            // ZoomCamera return early until it is set.
            mMainCam = mTrCamera.GetComponent<Camera>();

            if (mRenderer != null && mMainCam != null)
            {
                const float scaleFactor = 0.9f;

                // The renderer keeps updating its bounds even when off screen. The camera moves to
                // the fly-in start, and one frame passes before the bounds are read.
                mRenderer.updateWhenOffscreen = true;
                mMainCam.transform.position = mInitPosInPath[mSelIdxIn][0];
                mMainCam.transform.LookAt(mTrMidInLookAt[mSelIdxIn].Points[0].position);

                yield return null;

                Bounds bbox = mRenderer.bounds;

                Vector3 size = bbox.size;
                float diagonal = Mathf.Sqrt(size.x * size.x + size.y * size.y + size.z * size.z); 
                // Example: a bounds size of (1, 2, 2) gives a diagonal of 3 and a radius of 2.7,
                // inside the default 1 to 4 range. A size of (4, 4, 2) gives 6 and then 5.4, which
                // is clamped to 4.
                mCamRadius = diagonal * scaleFactor;

                if (mCamRadius < mMinDist)
                {
                    mCamRadius = mMinDist;
                }
                else if (mCamRadius > mMaxDist)
                {
                    mCamRadius = mMaxDist;
                }

                Vector3 center = bbox.center;
                float centerY = center.y;

                // in path
                for (int i = 1; i < mTrMidInPath[mSelIdxIn].Points.Length; ++i)
                {
                    Vector3 pos = mInitPosInPath[mSelIdxIn][i];
                    if (mCamRadius > 0.0f && i >= (mTrMidInPath[mSelIdxIn].Points.Length - 1))
                    {
                        Vector3 dir = pos - center;
                        dir.Normalize();
                        // The scaled direction is added to center.
                        pos = center + dir * mCamRadius;
                    }
                    pos.y = centerY;

                    mTrMidInPath[mSelIdxIn].Points[i].position = pos;
                }

                // in lookat
                for (int i = 1; i < mTrMidInLookAt[mSelIdxIn].Points.Length; ++i)
                {
                    Vector3 pos = mTrMidInLookAt[mSelIdxIn].Points[i].position;
                    pos.y = centerY;

                    mTrMidInLookAt[mSelIdxIn].Points[i].position = pos;
                }

                // turn path
                for (int i = 0; i < mInitPosTurnPath[mSelIdxTurn].Count; ++i)
                {
                    // Every turn point is rebuilt from its initial position: it is placed
                    // mCamRadius from the center along its original direction, then flattened to
                    // the center's height. A point that started above or below the center
                    // therefore ends up closer than mCamRadius horizontally, and a point at the
                    // center stays at the center because the normalized direction is zero.
                    Vector3 pos = mInitPosTurnPath[mSelIdxTurn][i];
                    if (mCamRadius > 0.0f)
                    {
                        Vector3 dir = pos - center;
                        dir.Normalize();
                        pos = center + dir * mCamRadius;
                    }
                    pos.y = centerY;

                    mTrMidTurnPath[mSelIdxTurn].Points[i].position = pos;
                }

                // turn lookat
                for (int i = 0; i < mTrMidTurnLookAt[mSelIdxTurn].Points.Length; ++i)
                {
                    Vector3 pos = mTrMidTurnLookAt[mSelIdxTurn].Points[i].position;
                    pos.y = centerY;

                    mTrMidTurnLookAt[mSelIdxTurn].Points[i].position = pos;
                }
            }
        }
    }

    void OnDestroy()
    {
        // Cancels every LeanTween tween, then removes the static EasyTouch handlers so they no
        // longer call into this destroyed object.
        LeanTween.cancelAll();
        EnableTouch(false);        
    }

    void OnTouchUp(Gesture gesture)
    {
        RemoveStat(TouchStat.OnTouch);

        // A release during the fly-in schedules nothing. Otherwise the automatic orbit resumes
        // AUTO_CAMERA_DELAY seconds after the finger lifts, unless a new touch start cancels it
        // first.
        if (mCurrSeqState != SeqState.ReqInSeq && mCurrSeqState != SeqState.InSeq)
        {
            Invoke("AutoCameraStart", AUTO_CAMERA_DELAY);
        }
    }

    void OnTouchStart(Gesture gesture)
    {
        CancelInvoke("AutoCameraStart");

        AddStat(TouchStat.OnTouch);

        // A touch cannot pause the fly-in. Otherwise all three tweens are cancelled and the state
        // becomes Pause, so coSequences starts nothing new until AutoCameraStart runs.
        if (mCurrSeqState != SeqState.ReqInSeq && mCurrSeqState != SeqState.InSeq)
        {
            mPrevTouchPosition = gesture.position;
            mCurrSeqState = SeqState.Pause;

            for (int i = 0; i < mTweener.Length; ++i)
            {
                if (mTweener[i] != null)
                {
                    LeanTween.cancel(mTweener[i].id);
                }
            }
        }
    }

    void OnTouchDown(Gesture gesture)
    {
        if (!IsStatOn(TouchStat.OnTouch))
        {
            return;
        }

        if (gesture.touchCount > 1)
        {
            return;
        }

        if (mTrCamera == null || mMainCam == null)
        {
            return;
        }

        Vector3 prevTouch = mMainCam.ScreenToViewportPoint(mPrevTouchPosition);
        Vector3 currentTouch = mMainCam.ScreenToViewportPoint(gesture.position);

        // Both deltas are in viewport units, and the vertical one is multiplied by the field of
        // view. Example: at a field of view of 45 with sensitivity 1, a drag that raises y by 0.01
        // gives deltaY -0.45, which adds 0.45 degrees to mPrevPitch.x.
        float deltaX = (prevTouch.x - currentTouch.x) * mSensitivityX;
        float deltaY = (prevTouch.y - currentTouch.y) * mMainCam.fieldOfView * mSensitivityY;
        
        if (mCurrSeqState == SeqState.TurnSeq || mCurrSeqState == SeqState.Pause)
        {
            // Dragging scrubs the turn path directly and expects Turn_Path and Turn_LookAt entries
            // in mAssocCamKey2List.
            List<Transform[]> list = mAssocCamKey2List[mStrKeys[2]];
            List<Transform[]> lookat = mAssocCamKey2List[mStrKeys[3]];

            Transform[] pathes = list[mSelIdxTurn];
            Transform[] target = lookat[mSelIdxTurn];

            float delta = mPrevPercentage + deltaX;
            // Wraps the fraction once so the orbit stays continuous: 0.95 plus 0.1 gives 1.05,
            // which becomes 0.05, and -0.03 becomes 0.97.
            if (delta < 0.0f)
            {
                ++delta;
            }

            if (delta > 1.0f)
            {
                --delta;
            }

            iTween.PutOnPath(mTrCamera.gameObject, pathes, delta);

            // A single look-at point is a fixed target; with more points, the target moves along
            // that path at the same fraction.
            if (target.Length > 1)
            {
                mTrCamera.transform.LookAt(iTween.PointOnPath(target, delta));
            }
            else
            {
                mTrCamera.transform.LookAt(target[0].transform.position);
            }

            mPrevPercentage = delta;

            Vector3 restoreEuler = mTrCamera.transform.localRotation.eulerAngles;
            mPrevPitch.x -= deltaY;

            // Pitch is clamped to plus or minus LIMIT_PITCH degrees and written into the x
            // rotation, so the yaw set by LookAt is kept.
            if (mPrevPitch.x > LIMIT_PITCH)
            {
                mPrevPitch.x = LIMIT_PITCH;
            }

            if (mPrevPitch.x < -LIMIT_PITCH)
            {
                mPrevPitch.x = -LIMIT_PITCH;
            }

            restoreEuler.x = mPrevPitch.x;
            mTrCamera.transform.localRotation = Quaternion.Euler(restoreEuler);
        }

        // Stored even when the camera did not move, so the next drag delta is measured from this
        // event.
        mPrevTouchPosition = gesture.position;
    }


    void OnPinchIn(Gesture gesture)
    {
        ZoomCamera(gesture.deltaPinch, false);
    }

    void OnPinchOut(Gesture gesture)
    {
        ZoomCamera(gesture.deltaPinch, true);
    }

    void ZoomCamera(float delta, bool isZoomIn)
    {
        if (mMainCam == null)
        {
            return;
        }

        float fov = 0.0f;
        if (isZoomIn)
        {
            // Zooming in lowers the field of view. At 45 with a pinch delta of 10 and mScaleFactor
            // 1, zooming in gives 35 and zooming out gives 55, and both are clamped to mMinFoV and
            // mMaxFoV.
            delta *= -1.0f;
        }

        fov = mMainCam.fieldOfView + delta * mScaleFactor;
        fov = Mathf.Clamp(fov, mMinFoV, mMaxFoV);

        mMainCam.fieldOfView = fov;
    }

    /// <summary>
    /// Runs after a release. It eases pitch back to 0 and the field of view back to INIT_CAMERA_FOV
    /// over PITCH_RECALL_DURATION seconds, and it requests a new orbit starting at mPrevPercentage.
    /// </summary>
    void AutoCameraStart()
    {
        if (mTweener[(int)TweenObject.Pitch] != null)
        {
            LeanTween.cancel(mTweener[(int)TweenObject.Pitch].id);
        }

        // This tween only changes mPrevPitch.x. The camera follows because the orbit tween's
        // update writes mPrevPitch.x into the camera rotation each frame.
        mTweener[(int)TweenObject.Pitch] = LeanTween.value(mPrevPitch.x, 0.0f, PITCH_RECALL_DURATION).
            setEaseLinear().
            setOnUpdate((float val) => { mPrevPitch.x = val; }).
            setOnComplete((System.Object obj) =>
                {
                    mTweener[(int)TweenObject.Pitch] = null;
                });

        if (mMainCam != null)
        {
            if (mTweener[(int)TweenObject.Zoom] != null)
            {
                LeanTween.cancel(mTweener[(int)TweenObject.Zoom].id);
            }

            mTweener[(int)TweenObject.Zoom] = LeanTween.value(mMainCam.fieldOfView, INIT_CAMERA_FOV, PITCH_RECALL_DURATION).
                setEaseLinear().
                setOnUpdate((float val) => { mMainCam.fieldOfView = val; }).
                setOnComplete((System.Object obj) =>
                    {
                        mTweener[(int)TweenObject.Zoom] = null;
                    });
        }

        mCurrSeqState = SeqState.ReqTurnSeq;
        mReqStartVal = mPrevPercentage;
    }

    void AddStat(TouchStat add)
    {
        mStatus |= add;
    }

    void RemoveStat(TouchStat del)
    {
        mStatus &= ~del;
    }

    bool IsStatOn(TouchStat check)
    {
        // True only when every bit in check is set.
        if ((mStatus & check) == check)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Resets the start fraction and pitch, drops any pending auto start and runs the sequence from
    /// the fly-in. The turn length depends on the mCamRadius set by CorrectPathes.
    /// </summary>
    public void StartSequence(GameObject goMonster, MsgUserMonster userMonster)
    {
        mReqStartVal = 0.0f;
        mPrevPitch = Vector3.zero;
        CancelInvoke("AutoCameraStart");

        StartCoroutine(coSequences(SeqState.ReqInSeq, goMonster, userMonster));
    }

    /// <summary>
    /// Does nothing until coCorrectPathes has set mMainCam. After that it picks random fly-in and
    /// turn paths and places the camera at the first fly-in point, facing the first look-at point.
    /// </summary>
    public void InitMainCamera()
    {
        if (mMainCam != null && mTrMidInPath != null && mTrMidInLookAt != null)
        {
            // Random.Range with int arguments excludes the upper bound. The checks below also fall
            // back to 0 when the matching look-at array is shorter.
            mSelIdxIn = Random.Range(0, mTrMidInPath.Length);
            mSelIdxTurn = Random.Range(0, mTrMidTurnPath.Length);

            if (mSelIdxIn >= mTrMidInPath.Length || mSelIdxIn >= mTrMidInLookAt.Length)
            {
                mSelIdxIn = 0;
            }

            if (mSelIdxTurn >= mTrMidTurnPath.Length || mSelIdxTurn >= mTrMidTurnLookAt.Length)
            {
                mSelIdxTurn = 0;
            }

            if (mTrMidInPath[mSelIdxIn].Points.Length > 0 && mTrMidInLookAt[mSelIdxIn].Points.Length > 0)
            {
                mMainCam.transform.position = mTrMidInPath[mSelIdxIn].Points[0].position;
                mMainCam.transform.LookAt(mTrMidInLookAt[mSelIdxIn].Points[0].position);
            }
        }
    }

    public void EnableTouch(bool enabled)
    {
        if (enabled)
        {
            EasyTouch.On_TouchUp += OnTouchUp;
            EasyTouch.On_TouchStart += OnTouchStart;
            EasyTouch.On_TouchDown += OnTouchDown;
            EasyTouch.On_PinchIn += OnPinchIn;
            EasyTouch.On_PinchOut += OnPinchOut;
        }
        else
        {
            EasyTouch.On_TouchUp -= OnTouchUp;
            EasyTouch.On_TouchStart -= OnTouchStart;
            EasyTouch.On_TouchDown -= OnTouchDown;
            EasyTouch.On_PinchIn -= OnPinchIn;
            EasyTouch.On_PinchOut -= OnPinchOut;
        }
    }

    void Update()
    {
        // Catches a lost release: if the touch flag is still set while EasyTouch reports no
        // touches, the release handler runs with a null gesture, which it does not read.
        if (IsStatOn(TouchStat.OnTouch) && EasyTouch.GetTouchCount() < 1)
        {
            OnTouchUp(null);
        }
    }

    //Sequence Flow - reqInAnim -> reqTurnAnim -> reqTurnAnim for looping... touch gesture can stop animation and replay on-going state.
    IEnumerator coSequences(SeqState currState, GameObject goMonster, MsgUserMonster userMonster)
    {
        Transform[] pathes = null;
        Transform[] lookAt = null;

        float duration = 0.0f;
        bool bTrigger = false;
        SeqState nextState = SeqState.None;
        LeanTweenType easeType = LeanTweenType.linear;

        mCurrSeqState = currState;
        // Checks once per frame. Only the Req states start a tween; the other states wait for a
        // completion callback or AutoCameraStart to change mCurrSeqState.
        while (mCurrSeqState != SeqState.None)
        {
            if (mCurrSeqState == SeqState.ReqInSeq)
            {
                // Turn and Pitch cast to 0 and 1 select In_Path and In_LookAt, indexed by
                // mSelIdxIn.
                pathes = mAssocCamKey2List[mStrKeys[(int)TweenObject.Turn]][mSelIdxIn];
                lookAt = mAssocCamKey2List[mStrKeys[(int)TweenObject.Pitch]][mSelIdxIn];

                duration = IN_DURATION;
                bTrigger = true;
                mCurrSeqState = SeqState.InSeq;
                nextState = SeqState.ReqTurnSeq;
                easeType = LeanTweenType.easeOutQuad;
            }
            else if (mCurrSeqState == SeqState.ReqTurnSeq)
            {
                // May be smaller object will be smaller camera distance, so long turn.
                float specParam = (70.0f - TURN_DURATION * mCamRadius / CAMERA_STANDARD_RADIUS);
                pathes = mAssocCamKey2List[mStrKeys[2]][mSelIdxTurn];
                lookAt = mAssocCamKey2List[mStrKeys[3]][mSelIdxTurn];

                // Example: at radius 2.5, specParam is 35 seconds; at radius 1 it is 56 and at
                // radius 4 it is 14. Resuming from 0.4 at radius 2.5 gives 35 times 0.6, or 21
                // seconds for the rest of the lap.
                duration = specParam * (1.0f - mReqStartVal);
                bTrigger = true;
                mCurrSeqState = SeqState.TurnSeq;

                nextState = SeqState.ReqTurnSeq;
                easeType = LeanTweenType.linear;
            }

            // Each request starts exactly one tween. The lambdas capture pathes, lookAt and
            // nextState as variables of this coroutine.
            if (bTrigger)
            {
                mTweener[(int)TweenObject.Turn] = LeanTween.value(mReqStartVal, 1.0f, duration).
                    setEase(easeType).
                    setOnUpdate((float val) =>
                        {
                            if (mTrCamera != null)
                            {
                                iTween.PutOnPath(mTrCamera.gameObject, pathes, val);

                                if (lookAt.Length > 1)
                                {
                                    mTrCamera.transform.LookAt(iTween.PointOnPath(lookAt, val));
                                }
                                else
                                {
                                    mTrCamera.transform.LookAt(lookAt[0].transform.position);
                                }

                                // LookAt sets the full rotation, so its pitch is replaced with
                                // mPrevPitch.x to keep the dragged or easing tilt.
                                Vector3 restoreEuler = mTrCamera.transform.localRotation.eulerAngles;
                                restoreEuler.x = mPrevPitch.x;

                                mTrCamera.transform.localRotation = Quaternion.Euler(restoreEuler);

                                mPrevPercentage = val;
                            }
                        }).
                setOnComplete((System.Object obj) =>
                    {
                        // A touch that set Pause keeps that state, so the next step waits for
                        // AutoCameraStart. Otherwise nextState, which is ReqTurnSeq after both the
                        // fly-in and a lap, starts another lap.
                        if (mCurrSeqState != SeqState.Pause)
                        {
                            mCurrSeqState = nextState;
                        }

                        mReqStartVal = 0.0f;
                        mTweener[(int)TweenObject.Turn] = null;
                    });

                bTrigger = false;
            }

            yield return null;
        }
    }

    #region [Utility]
    /// <summary>
    /// Classifies a segment against a plane by the signed distances of its endpoints. It returns
    /// IntersectCoincident whenever the dot product of the direction and the normal is within tol.
    /// </summary>
    IntersectResult.IntersectType IntersectLinePlane(Vector3 posStart, Vector3 posEnd, Plane pl, ref IntersectResult result, float tol = 0.0000001f)
    {
        Vector3 vecLine = posEnd - posStart;
        vecLine.Normalize();

        float dotResult = Vector3.Dot(vecLine, pl.normal);

        result.Reset();

        if (Mathf.Abs(dotResult) > tol)
        {
            float[] dist = new float[2] { pl.GetDistanceToPoint(posStart), pl.GetDistanceToPoint(posEnd) };

            // degenerate case
            if (Mathf.Abs(dist[0]) < tol) // start on the plane
            {
                // Both endpoints on the plane give Coincident. One endpoint on it gives
                // Degenerated, with that endpoint as position and param left at 0.
                if (Mathf.Abs(dist[1]) < tol)
                {
                    return IntersectResult.IntersectType.IntersectCoincident;
                }
                else
                {
                    result.position = posStart;
                    return IntersectResult.IntersectType.IntersectDegenerated;
                }
            }

            if (Mathf.Abs(dist[1]) < tol) // end on the plane
            {
                result.position = posEnd;
                return IntersectResult.IntersectType.IntersectDegenerated;
            }

            if (dist[0] * dist[1] < 0)
            {
                // With the endpoints on opposite sides, param is the fraction where the distance
                // reaches 0; for example, distances 2 and -6 give 2 / 8 = 0.25. Position is
                // interpolated at that fraction.
                result.param = dist[0] / (dist[0] - dist[1]);
                result.position = posStart * (1 - result.param) + posEnd * (result.param);
                return IntersectResult.IntersectType.IntersectNormal;
            }
            else
            {
                return IntersectResult.IntersectType.IntersectNone;
            }
        }

        return IntersectResult.IntersectType.IntersectCoincident;
    }
    #endregion

    /// <summary>
    /// Wraps a Transform array so the inspector can hold a list of paths, since Unity does not
    /// serialize jagged arrays directly.
    /// </summary>
    [System.Serializable]
    public struct PathPoint
    {
        [SerializeField]
        public Transform[] Points;
    }
}
