/*
 * One row in the compound summon list. It shows the result monster, a countdown for limited
 * summons that refreshes each second, and the used and maximum summon counts when a cap exists; a
 * click is passed on through SetOnTouch.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgMonsterSummon_CompoundTree_ListItem : MonoBehaviour
{
    public delegate void OnDeleOnTouch();
    /// <summary>
    /// Starts as an empty delegate, so a click on a row with no handler does nothing.
    /// </summary>
    public OnDeleOnTouch SetOnTouch = () => { };

    SummonableListItem mSummonableListItem;
    MonsterItem mMonsterItem;
    UILabel mLblRemainTime;

    // Use this for initialization
    void Awake()
    {
        mMonsterItem = transform.Find("MonsterItem_1").GetComponent<MonsterItem>();
        mLblRemainTime = transform.Find("RemainTime/Label").GetComponent<UILabel>();

        this.SetBtnHandler("BtnClick", "OnBtnClick");
    }

    public SummonableListItem SummonableListItem
    {
        get { return mSummonableListItem; }
    }

    public void SetData(SummonableListItem summonableListItem, bool bActiveBadge = false)
    {
        mSummonableListItem = summonableListItem;

        SetBadge(bActiveBadge);
        Refresh();
    }

    private void Refresh()
    {
        // Cancels the pending countdown before UpdateRemainTime schedules a new one, so calling
        // SetData again does not stack timers.
        CancelInvoke("UpdateRemainTime");                

        UpdateMonsterItem();
        UpdateRemainTime();

        UpdateSummonCount();
    }

    private void SetBadge(bool b)
    {
        transform.Find("Badge").gameObject.SetActive(b);
    }

    private void UpdateMonsterItem()
    {
        MsgMonster monster = mSummonableListItem.ResultMonster;
        mMonsterItem.SetData(
            GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, MonsterStatWeightType.TYPE_1),
            false,
            false,
            false,
            true);
    }
    
    /// <summary>
    /// Each call schedules itself again one second later, but only while the summon is limited. A
    /// non-limited summon hides the countdown and schedules nothing.
    /// </summary>
    private void UpdateRemainTime()
    {
        bool active = mSummonableListItem.Summon.is_limited;
        Transform trans = transform.Find("RemainTime");
        trans.gameObject.SetActive(active);
        if (active == false)
            return;

        // The current server time is converted to user local time before it is compared with
        // end_date.
        long currTime = UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
        mLblRemainTime.text = StringHelper.GetRemainTimeString(currTime, (long)mSummonableListItem.Summon.end_date, false);
        
        Invoke("UpdateRemainTime", 1.0f);
    }

    /// <summary>
    /// 합성 소환 아이템에 합성 가능 횟수 표기
    /// </summary>
    private void UpdateSummonCount()
    {
        UILabel lblSummonCount = transform.Find("SummonCount").GetComponent<UILabel>();
        MsgSummon summon = mSummonableListItem.Summon;
        // The count is shown only when a max-count setting exists and its max is non-zero.
        // Example: 2 summons used out of a max of 5 pass 2 and 5 to the format; with no user
        // record, 0 is used.
        bool active = (summon.summon_max_count_meta != null && summon.summon_max_count_meta.max != 0) ? true : false;
        lblSummonCount.gameObject.SetActive(active);
        if (active)
        {
            MsgUserSummonMonster userSummonMonster = UserDataManager.instance.GetUserSummonMonster(mSummonableListItem.Summon.uid);
            int current_count = (userSummonMonster != null) ? (int)userSummonMonster.summon_count : 0;
            string format = StringTable.Get("ustr.summon.fusion.limit.cnt");
            lblSummonCount.text = string.Format(format, current_count, summon.summon_max_count_meta.max);
        }
    }

    /// <summary>
    /// Toggles only the selection highlight and the Select object, not this row's GameObject.
    /// </summary>
    public void SetActive(bool b)
    {
        mMonsterItem.SetSelect(b);
        transform.Find("Select").gameObject.SetActive(b);
    }

    private void OnBtnClick()
    {
        SetOnTouch();
    }
}
