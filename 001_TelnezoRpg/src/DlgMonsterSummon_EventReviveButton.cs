/*
 * Lobby button for the special revive event active at the current user time. When an event exists,
 * it shows the first monster of the event's random table and counts down to the event's close
 * date; otherwise it dims itself, disables its button and shows the event-ended text. A click is
 * refused once the close time has passed, and otherwise opens the revive popup in event mode.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgMonsterSummon_EventReviveButton : DlgMonsterSummon_MainButton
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

        //리바이벌은 이벤트 리스트를 준다.
        MsgReviveMonster reviveMonster = GameDataManager.instance.GetSpecialReviveMonster(GameTime.DTUserNow);
        if (reviveMonster == null)
        {
            // No event at the current time: the main view and the band are hidden, the dim view is
            // shown and the button is disabled.
            NGUITools.SetActive(mMainGo, false);
            NGUITools.SetActive(mDimGo, true);
            NGUITools.SetActive(mEventBandGo, false);
            var collider = transform.GetComponent<UIButton>();
            if (collider != null)
            {
                collider.isEnabled = false;
            }

            mTimeLeftLb.text = StringTable.Get("ustr.band.festival.end");
        }
        else
        {
            // The button is enabled explicitly when an event exists, the reverse of the dimmed
            // case.
            var collider = transform.GetComponent<UIButton>();
            if (collider != null)
            {
                collider.isEnabled = true;
            }

            uint revive_monsters_uid = reviveMonster.revive_monsters_uid;
            // The event points to a random table; only its first item's uid is used for the
            // displayed monster.
            MsgRandom random = GameDataManager.instance.GetRandom(revive_monsters_uid);
            if (random != null && random.items.Count > 0)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(random.items[0].uid, true);
                if (monster != null)
                {
                    var userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, MonsterGrade.SCALE_1, MonsterStatWeightType.TYPE_1);
                    if (userMonster != null)
                    {
                        mMonsterItem.SetData(userMonster, false, false, false, false);

                        // timeleft
                        mTimeLeftString = StringTable.Get("ustr.booster.package.event.remain.time.day");
                        mEndTimeStamp = reviveMonster.close_date;
                        // The countdown starts only when the monster can be found and converted,
                        // so without one, neither the monster nor the time is set here.
                        InvokeRepeating("UpdateTimeLeft", 0.0f, 1.0f);
                    }
                }
            }
        }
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
        // Same whole-second end check as in the compound event button, using the event close date.
        if ((endTime - nowTime).TotalSeconds <= 0)
        {
            Toast.Show(StringTable.Get("ustr.summon.rebirth.end.msg"), Toast.ToastTimeType.Normal);
            return;
        }

        var dlg = Dialog.Create<DlgMonsterSummon_RevivePopup>();
        dlg.SetData(ReviveType.Event);
    }
}
