/*
 * One monster slot in a compound tree view. It shows a monster through its MonsterItem child,
 * toggles the Badge and Cover children, and reports taps and long presses through public
 * delegates. SetData either takes a user monster directly or picks the result, left or right
 * monster from a summonable item. The chosen monster data is kept so that a long press can pass it
 * on.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgMonsterSummon_CompoundMonsterItem : MonoBehaviour
{
    #region DELEGATE
    public delegate void OnDeleOnTouch();
    public delegate void OnDeleBtnLongTouch(Protocol.MsgMonster userMonster);

    #endregion

    #region PUBLIC DELEGATE HANDLER
    /// <summary>
    /// Both delegates start as empty methods, so the handlers can invoke them without a null check
    /// until a listener is assigned.
    /// </summary>
    public OnDeleOnTouch SetOnTouch = delegate () { };
    public OnDeleBtnLongTouch SetOnBtnLongTouch = delegate (Protocol.MsgMonster monster) { };
    #endregion
    
    #region PUBLIC

    public enum TreeIndex
    {
        Parent,
        Left,
        Right,
    };

    public SummonableListItem SummonableItem
    {
        get
        {
            return mSummonableItem;
        }
    }
    #endregion

    #region PRIVATE

    bool mIsSet;

    SummonableListItem mSummonableItem;
    
    MonsterItem mMonsterItem;

    Protocol.MsgMonster mMonster;
    #endregion

    #region OVERRIDE
    void Awake()
    {
        mMonsterItem = transform.Find("MonsterItem_1").GetComponent<MonsterItem>();
        this.SetBtnHandler("BtnClick", "OnBtnClick");
        this.SetBtnLongTouchHandler("BtnClick", "OnBtnLongTouch");
    }

    #endregion

    #region PUBLIC

    public void SetData(Protocol.MsgUserMonster userMonster, bool bActiveBadge = false, bool isEmpty = false)
    {
        // The long-press payload is looked up from the monster data by monster_uid, while the
        // display uses the user monster as given.
        mMonster = GameDataManager.instance.GetMonster(userMonster.monster_uid,true);

        mMonsterItem.SetData(userMonster, false, true, false, true);

        SetBadge(bActiveBadge);
        SetCover(isEmpty);
    }

    public void SetData(SummonableListItem summonableItem, TreeIndex treeIndex, bool bActiveBadge = false, bool isEmpty = false, bool bRefreshMonster = true)
    {
        mSummonableItem = summonableItem;

        // When false, the previously chosen monster and its display are kept, and only the stored
        // item, badge and cover change.
        if (bRefreshMonster)
        {
            switch (treeIndex)
            {
                case TreeIndex.Parent:
                    mMonster = mSummonableItem.ResultMonster;
                    break;
                case TreeIndex.Left:
                    mMonster = mSummonableItem.LeftMonster;
                    break;
                case TreeIndex.Right:
                    mMonster = mSummonableItem.RightMonster;
                    break;
                default:
                    break;
            }

            // The display copy uses the monster's own born_grade rather than a fixed grade.
            mMonsterItem.SetData(GameDataManager.instance.ConvertToDisplayMonster(mMonster, 0, mMonster.born_grade, Protocol.MonsterStatWeightType.Balance), false, false, false, true);            
        }
        SetBadge(bActiveBadge);
        SetCover(isEmpty);
    }

    #endregion

    #region PRIVATE

    void SetBadge(bool b)
    {
        transform.Find("Badge").gameObject.SetActive(b);
    }

    void SetCover(bool b)
    {
        transform.Find("Cover").gameObject.SetActive(b);
    }
    #endregion

    #region DELEGATE HANDLER

    void OnBtnClick()
    {
        SetOnTouch();
    }
    public virtual void OnBtnLongTouch(GameObject go, Object isPressed)
    {
        // Only a non-null isPressed fires the listener, which receives whichever monster the
        // latest SetData chose.
        if (isPressed != null)
        {
                        
            SetOnBtnLongTouch(mMonster);
        }
    }
    #endregion
}
