/*
 * One slot in the exploration lineup. It shows a player monster or nothing, an optional Used
 * overlay and a recommendation marker, and forwards clicks to whatever handler the owner assigns
 * to SetOnBtnSelect.
 */
using System;
using UnityEngine;

/**
 * 탐험 준비, 우측 위치, 출전 선수
 */
public class DlgReadyToExploration_ReadyMonsterItem : MonsterItem
{
    public delegate bool OnDeleBtnSelect(DlgReadyToExploration_ReadyMonsterItem clickedItem, Protocol.MsgUserMonster userMonster);
    /// <summary>
    /// The default handler ignores clicks and returns false until the owner replaces it.
    /// </summary>
    public OnDeleBtnSelect SetOnBtnSelect = (DlgReadyToExploration_ReadyMonsterItem clickedItem, Protocol.MsgUserMonster userMonster ) => { return false; };

    protected Transform mTrUsed;

    private bool mUsed = false;
    public bool IsUsed
    {
        get
        {
            return mUsed;
        }
    }

    private int index;

    public int Index
    {
        get { return index; }
        set { this.index = value; }
    }

    /// <summary>
    /// mTrSelect starts hidden here and afterwards serves as the recommendation marker.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        mTrSelect?.gameObject.SetActive(false);

        if (mTrContent != null)
        {
            mTrUsed = mTrContent.Find("Used");
        }
    }

    public void SetUsed(bool b)
    {
        this.mUsed = b;
        if (mTrUsed != null)
        {
            NGUITools.SetActive(mTrUsed.gameObject, b);
        }
    }

    public bool IsEmpty()
    {
        return this.mUserMonster == null;
    }

    /// <summary>
    /// Passing null empties the slot. mMonster is looked up only for a non-null monster, so it
    /// keeps its previous value when the slot is emptied.
    /// </summary>
    public void SetData(Protocol.MsgUserMonster uMon = null)
    {
        this.mUserMonster = uMon;

        if (this.mUserMonster != null)
        {
            mMonster = TelnezoRpg.GameDataManager.instance.GetMonster(mUserMonster.monster_uid, true);
        }

        base.SetData(mUserMonster, false, true, false, true);
    }

    public override void OnBtnClick()       // UI 클릭 시 오버라이딩 함수
    {
        if (!mIsVisible)
            return;

        SetOnBtnSelect(this, this.mUserMonster);
    }

    public void SetRecommendMonster() // 추천 몬스터 설정
    {
        mTrSelect?.gameObject.SetActive(true);
    }

    public void ResetRecommendMonster() // 추천 몬스터 설정 해제
    {
        mTrSelect?.gameObject.SetActive(false);
    }                    
}
