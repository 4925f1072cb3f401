/*
 * Lobby button for the time-limited capture compound summon. When such summons exist, it shows the
 * first one's result monster, a badge count and a countdown to its end date; otherwise it dims
 * itself, disables its button and shows the event-ended text. A click is refused with a message
 * once the end time has passed, and otherwise opens the compound list for that summon type.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;

public class DlgMonsterSummon_EventCompoundButton : DlgMonsterSummon_MainButton
{
    protected override void Init()
    {
        base.Init();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void SetData()
    {
        base.SetData();

        NGUITools.SetActive(mEventBandGo, true);
        NGUITools.SetActive(mTimeLeftGo, true);

        // Only the first returned summon supplies the displayed monster and the end time.
        List<SummonableListItem> summons = GameDataManager.instance.GetSummonableMonsterList(MsgSummon.SummonType.MONSTER_CAPTURE_TIME_LIMIT);
        if (summons.Count > 0)
        {
            MsgSummon summon = summons[0].Summon;
            MsgMonster monster = GameDataManager.instance.GetMonster(summon.result_monster, true);
            if (monster != null)
            {
                var userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, MonsterGrade.SCALE_1, MonsterStatWeightType.TYPE_1);
                if (userMonster != null)
                {
                    mMonsterItem.SetData(userMonster, false, false, false, false);
                    RefreshBadge();

                    // timeleft
                    mTimeLeftString = StringTable.Get("ustr.booster.package.event.remain.time.day");
                    mEndTimeStamp = summon.end_date;
                    // Repeats every second, starting at once; the base UpdateTimeLeft uses
                    // mTimeLeftString and mEndTimeStamp set just above.
                    InvokeRepeating("UpdateTimeLeft", 0.0f, 1.0f);
                }
            }
        }
        else // dim
        {
            // With no summons, the main view, the band and the monster are hidden, the dim view is
            // shown and the button is disabled.
            NGUITools.SetActive(mMainGo, false);
            NGUITools.SetActive(mDimGo, true);
            NGUITools.SetActive(mEventBandGo, false);
            NGUITools.SetActive(mMonsterItem.gameObject, false);
            var collider = transform.GetComponent<UIButton>();
            if (collider != null)
            {
                collider.isEnabled = false;
            }

            mTimeLeftLb.text = StringTable.Get("ustr.band.festival.end");
        }
    }

    public override void Refresh()
    {
        RefreshBadge();
    }

    private void RefreshBadge()
    {
        var badge = UserDataManager.instance.GetSummonBadgeText(MsgSummon.SummonType.MONSTER_CAPTURE_TIME_LIMIT);
        // The badge is hidden for a null or empty text and also for "0".
        if (!string.IsNullOrEmpty(badge) && badge != "0")
        {
            mTextBadge.Show();
            mTextBadge.SetData(badge);
        }
        else
            mTextBadge.Hide();
    }

    protected override void UpdateTimeLeft()
    {
        base.UpdateTimeLeft();
    }

    protected override void OnBtnClick()
    {
        base.OnBtnClick();

        var nowTime = GameTime.DTUserNow;
        // 서버에서는 s이하는 (ms)는 버리고 time을 보내주므로 GetDateTimeFromUnixTime로 동일하게 계산
        System.DateTime endTime = GameTime.GetDateTimeFromUnixTime((long)mEndTimeStamp);
        // Compares against the end time in whole seconds; at or after the end, a message is shown
        // and no dialog opens.
        if ((endTime - nowTime).TotalSeconds <= 0)
        {
            Toast.Show(StringTable.Get("ustr.summon.capture.festival.end.msg"), Toast.ToastTimeType.Normal);
            return;
        }

        var dlg = Dialog.Create<DlgMonsterSummon_CompoundTree>();
        dlg.SetData(MsgSummon.SummonType.MONSTER_CAPTURE_TIME_LIMIT);
    }
}
