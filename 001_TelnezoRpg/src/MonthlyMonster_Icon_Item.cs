/*
 * Drives one monthly monster icon in a selection list. It shows the monster's large icon once its
 * release date has passed and a placeholder before that, plus New, Select and Dark overlays. Taps
 * on unreleased or empty entries play a random waiting NPC talk and stop there. Taps on released
 * entries call SetOnBtnSelect with the stored index and info, after a random talk for special
 * entries. SetSelectItem plays the attached position tween forward or in reverse to show
 * selection.
 */
using System;
using TelnezoRpg;
using UnityEngine;

public class MonthlyMonster_Icon_Item : MonoBehaviour
{
    public delegate void OnDeleBtnSelect(int index, FullSceneMonthlyMonster.MonthlyMonsterInfo monthly_monster);

    /// <summary>
    /// Defaults to an empty handler, so a tap with no handler assigned does nothing more.
    /// </summary>
    public OnDeleBtnSelect SetOnBtnSelect = (index, monthly_monster) =>
    {
    };

    /// <summary>
    /// Upper bounds of the numbered talk ids: waiting talks use 1-7 and special talks use 1-20.
    /// </summary>
    private const int MAX_UNLOCK_SEQ = 7;
    private const int MAX_MERLIN_SEQ = 20;
    /// <summary>
    /// Stays -1 until SetData supplies the list index.
    /// </summary>
    private int mIndex = -1;
    private Transform mTrMonTex;
    private Transform mTrNew;
    private Transform mTrNone;
    private Transform mTrSelection;
    private Transform mTrDark;
    private TweenPosition mTpSelect;

    private FullSceneMonthlyMonster.MonthlyMonsterInfo mMonthlyMonster;
    /// <summary>
    /// Only its y is used, to pin the tween's y in SetSelectItem.
    /// </summary>
    private Vector3 mInitPos = Vector3.zero;

    #region MonoBehaviour methods

    private void Awake()
    {
        var curTransform = transform;
        mTrMonTex = curTransform.Find("MonsterIcon");
        mTrNew = curTransform.Find("New");
        mTrNone = curTransform.Find("NoneIcon");
        mTrSelection = curTransform.Find("Select");
        mTrDark = curTransform.Find("Dark");
        mTpSelect = curTransform.GetComponent<TweenPosition>();

        // The tween starts disabled, so nothing moves until SetSelectItem plays it.
        if (mTpSelect != null)
        {
            mTpSelect.enabled = false;
        }
    }

    /// <summary>
    /// Refresh runs here and in SetData, so the icon is drawn whichever happens first. With no data
    /// yet, only New is hidden.
    /// </summary>
    private void Start()
    {
        this.SetBtnHandlerForSelf("OnClicked");
        Refresh();
    }

    void OnClicked()
    {
        // Server UTC converted to user local time and compared with release_date, the same way
        // UpdateMonsterTex does.
        ulong nowTime = (ulong)UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);

        if (mMonthlyMonster == null || mMonthlyMonster.MonthlyMonsterData == null || nowTime < mMonthlyMonster.MonthlyMonsterData.release_date)
        {
            // Integer Random.Range excludes the upper bound, so the index is 1 to MAX_UNLOCK_SEQ;
            // index 5 gives "npc.month.wait.005".
            int index = UnityEngine.Random.Range(1, MAX_UNLOCK_SEQ + 1);
            uint uid = GameDataManager.instance.GetUidByString("npc.month.wait." + index.ToString("000"));
            NPCTalkManager.instance.PlayNPCTalkSequence(uid);

            return;
        }
        else
        {
            // Special entries play a talk and then fall through to the selection callback;
            // ordinary released entries go straight to it.
            if (mMonthlyMonster != null && mMonthlyMonster.IsSpecial)
            {
                int index = UnityEngine.Random.Range(1, MAX_MERLIN_SEQ + 1);
                uint uid = GameDataManager.instance.GetUidByString("npc.merlin.normal." + index.ToString("000"));
                NPCTalkManager.instance.PlayNPCTalkSequence(uid);
            }
        }

        if (SetOnBtnSelect != null)
        {
            SetOnBtnSelect(mIndex, mMonthlyMonster);
        }
    }

    #endregion

    #region public methods

    public void SetData(int index, FullSceneMonthlyMonster.MonthlyMonsterInfo monthly_monster, Vector3 initPos)
    {
        mIndex = index;
        mMonthlyMonster = monthly_monster;
        mInitPos = initPos;
        Refresh();
    }

    public void Refresh()
    {
        UpdateMonsterTex();
        UpdateNew();
        UpdateSelection();
    }

    public void SetSelectItem(bool isSelect)
    {
        if (mTpSelect != null)
        {
            // Both ends of the tween get the initial y, so the tween never changes the height;
            // only its other axes can move.
            mTpSelect.from.y = mInitPos.y;
            mTpSelect.to.y = mInitPos.y;

            if (isSelect == true)
            {
                // A tween already set forward is reset so the forward play starts from the
                // beginning; the reverse branch mirrors this.
                if (mTpSelect.direction == AnimationOrTween.Direction.Forward)
                    mTpSelect.ResetToBeginning();
                mTpSelect.PlayForward();
            }
            else
            {
                if (mTpSelect.direction == AnimationOrTween.Direction.Reverse)
                    mTpSelect.ResetToBeginning();
                mTpSelect.PlayReverse();
            }
        }
    }

    #endregion

    #region private methods

    private void UpdateMonsterTex()
    {
        if (mMonthlyMonster != null && mTrMonTex != null)
        {
            ulong unlockUTC = (ulong)mMonthlyMonster.MonthlyMonsterData.release_date;
            ulong nowTime = (ulong)UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);

            // After release, both the icon and the NoneIcon object are turned on; before release,
            // only NoneIcon shows.
            if (nowTime >= unlockUTC)
            {
                NGUITools.SetActive(mTrMonTex.gameObject, true);
                NGUITools.SetActive(mTrNone.gameObject, true);

                Protocol.MsgMonster monster = GameDataManager.instance.GetMonster(mMonthlyMonster.MonthlyMonsterData.monster_uid, true);
                if (monster != null)
                {
                    MonsterLoader.SetMonsterLargeIcon(monster.resource_name, Protocol.MonsterStatWeightType.MEDIUM, mTrMonTex.gameObject);
                    // Refreshes the mask shader after the icon is replaced, when a UIMask is
                    // present.
                    var uiMask = mTrMonTex.GetComponent<UIMask>();
                    if (uiMask != null)
                    {
                        uiMask.UpdateShader();
                    }
                }
            }
            else
            {
                NGUITools.SetActive(mTrNone.gameObject, true);
                NGUITools.SetActive(mTrMonTex.gameObject, false);
            }
        }
    }

    private void UpdateNew()
    {
        if (mTrNew != null)
        {
            NGUITools.SetActive(mTrNew.gameObject, mMonthlyMonster != null && mMonthlyMonster.IsNew);
        }
    }

    /// <summary>
    /// Select and Dark are always set opposite to each other; null info leaves both as they were.
    /// </summary>
    private void UpdateSelection()
    {
        if (mMonthlyMonster != null)
        {
            if (mTrSelection != null)
            {
                NGUITools.SetActive(mTrSelection.gameObject, mMonthlyMonster.Selected);
            }
            if (mTrDark != null)
            {
                NGUITools.SetActive(mTrDark.gameObject, !mMonthlyMonster.Selected);
            }
        }
    }
    #endregion
}
