/*
 * Button for the regular revive event. It shows the first monster of the current event's random
 * table and counts down to its close_date, replacing the base countdown with its own. At zero it
 * looks up the event again. With none, it shows the ended text and stops. An event with a
 * different uid from the stored LastReviveMonsterUID, or a different close date, swaps in the new
 * monster and end time. Otherwise the timer keeps polling each second. Unlike the legendary
 * variant, it never disables the button, and a click opens the popup without checking the time.
 */
using Protocol;
using System;
using TelnezoRpg;
using UnityEngine;

public class DlgMonsterSummon_ReviveButton : DlgMonsterSummon_MainButton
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
        // The timer is made visible whether or not an event is found; the band stays hidden from
        // Init.
        NGUITools.SetActive(mTimeLeftGo, true);
        MsgReviveMonster reviveData = TelnezoRpg.GameDataManager.instance.GetReviveMonster(GameTime.DTUserNow);
        if (reviveData != null)
        {
            var revive_monsters_uid = reviveData.revive_monsters_uid;
            var random = TelnezoRpg.GameDataManager.instance.GetRandom(revive_monsters_uid);
            if (random != null && random.items.Count > 0)
            {
                var monster = TelnezoRpg.GameDataManager.instance.GetMonster(random.items[0].uid);
                if (monster != null)
                {
                    MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0, MonsterGrade.MonsterGradeLegend, MonsterStatWeightType.MonsterStatWeightNormal, 0, 0);
                    if (userMonster != null)
                    {
                        mMonsterItem.SetData(userMonster, false, false, false, false);
                        // Uses a different format key from the legendary variant, with the same
                        // four arguments.
                        mTimeLeftString = TelnezoRpg.StringTable.Get("ustr.dlg.tower.time.countdown");
                        mEndTimeStamp = reviveData.close_date;
                        InvokeRepeating("UpdateTimeLeft", 0, 1f);                        
                    }
                }
            }
        }
    }

    protected override void UpdateTimeLeft()
    {
        mDtEndTime = GameTime.GetDateTimeFromUnixTime((long)mEndTimeStamp);
        TimeSpan timeSpan = mDtEndTime - GameTime.DTUserNow;
        if (timeSpan.TotalSeconds > 0)
        {
            mTimeLeftLb.text = string.Format(mTimeLeftString, timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        }
        else
        {
            // At zero the current event is looked up again; a new one with a different uid or end
            // time replaces the monster and end time and the timer keeps going.
            MsgReviveMonster latestReviveData = TelnezoRpg.GameDataManager.instance.GetReviveMonster(GameTime.DTUserNow);
            // The new event is compared with the uid kept in SettingDataManager, not with a uid
            // stored by this button.
            var beforeShow = TelnezoRpg.SettingDataManager.instance.LastReviveMonsterUID;
            if (latestReviveData == null)
            {
                mTimeLeftLb.text = TelnezoRpg.StringTable.Get("ustr.band.festival.end");
                CancelInvoke();
                return;
            }
            else if (latestReviveData != null && (latestReviveData.uid != beforeShow || latestReviveData.close_date != mEndTimeStamp))
            {
                var revive_monsters_uid = latestReviveData.revive_monsters_uid;
                var random = TelnezoRpg.GameDataManager.instance.GetRandom(revive_monsters_uid);
                if (random != null && random.items.Count > 0)
                {
                    var monster = TelnezoRpg.GameDataManager.instance.GetMonster(random.items[0].uid);
                    if (monster != null)
                    {
                        MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0, MonsterGrade.MonsterGradeLegend, MonsterStatWeightType.MonsterStatWeightNormal, 0, 0);
                        if (userMonster != null)
                        {
                            mMonsterItem.SetData(userMonster, false, false, false, true);
                            mEndTimeStamp = latestReviveData.close_date;
                        }
                    }
                }
            }            
        }
    }

    protected override void OnBtnClick()
    {
        base.OnBtnClick();
        // Opens the revive popup in its summon-popup mode, with no end-time check.
        DlgMonsterSummon_RevivePopup dlg = Dialog.Create<DlgMonsterSummon_RevivePopup>();
        dlg.SetData(ReviveType.ReviveTypeMonsterSummonPopup);   
    }
}
