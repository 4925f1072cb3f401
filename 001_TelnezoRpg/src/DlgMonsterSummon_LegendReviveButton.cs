/*
 * Button for the legendary revival event. SetData runs the base Init, then looks up the legendary
 * revive event active at the user's current time. With no event, the button is disabled and shown
 * dimmed with the ended text. Otherwise it shows the first monster of the event's random table as
 * a legend-grade display monster, and starts the base class's once-per-second countdown to
 * close_date. A click checks the end time again before opening the revive popup.
 */
using Protocol;
using System;

public class DlgMonsterSummon_LegendReviveButton : DlgMonsterSummon_MainButton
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

        // Band and timer are shown before the lookup; the no-event branch hides the band again.
        NGUITools.SetActive(mEventBandGo, true);
        NGUITools.SetActive(mTimeLeftGo, true);
        MsgReviveMonster legendReviveData = TelnezoRpg.GameDataManager.instance.GetLegendReviveMonster(GameTime.DTUserNow);
        if (legendReviveData == null)
        {
            NGUITools.SetActive(mMainGo, false);
            NGUITools.SetActive(mDimGo, true);
            NGUITools.SetActive(mEventBandGo, false);
            var btn = transform.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = false;
            }
            mTimeLeftLb.text = TelnezoRpg.StringTable.Get("ustr.band.festival.end");
        }
        else
        {
            var btn = transform.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = true;
            }
            var revive_monsters_uid = legendReviveData.revive_monsters_uid;
            var random = TelnezoRpg.GameDataManager.instance.GetRandom(revive_monsters_uid);
            // Only the first entry of the random table is displayed.
            if (random != null && random.items.Count > 0)
            {
                var monster = TelnezoRpg.GameDataManager.instance.GetMonster(random.items[0].uid);
                if (monster != null)
                {
                    MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0, MonsterGrade.MonsterGradeLegend, MonsterStatWeightType.MonsterStatWeightNormal, 0, 0);
                    if (userMonster != null)
                    {
                        mMonsterItem.SetData(userMonster, false, false, false, false);
                        mTimeLeftString = TelnezoRpg.StringTable.Get("ustr.booster.package.event.remain.time.day");
                        mEndTimeStamp = legendReviveData.close_date;
                        // The base UpdateTimeLeft dims the button and stops the timer once
                        // close_date passes.
                        InvokeRepeating("UpdateTimeLeft", 0, 1f);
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
        DateTime nowTime = GameTime.DTUserNow;
        DateTime endTime = GameTime.GetDateTimeFromUnixTime((long)mEndTimeStamp);
        // Seconds left until close; for example, a close one second ago gives -1, which shows the
        // ended toast instead of opening the popup.
        double diffSecond = endTime.Subtract(nowTime).TotalSeconds;
        if (diffSecond <= 0)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.summon.rebirth.end.msg"), Toast.ToastTimeType.Normal, false);
            return;
        }

        DlgMonsterSummon_RevivePopup dlg = Dialog.Create<DlgMonsterSummon_RevivePopup>();
        dlg.SetData(ReviveType.ReviveTypeMonsterSummonPackageEvent);
    }
}
