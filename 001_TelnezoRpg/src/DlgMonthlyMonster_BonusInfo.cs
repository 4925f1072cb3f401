/*
 * Shows the bonus period and monster list for the monthly monster season that matches the user's
 * current local time. Init finds the label and table, loads the season and its monsters, and wires
 * the close button. Refresh fills both views from that loaded data. Show plays an NPC talk once
 * per season, remembering the season uid in settings. When no season matches, the period label is
 * hidden and the list is left untouched.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using TelnezoRpg;

public class DlgMonthlyMonster_BonusInfo : Dialog
{
    public static string Path = "UI/Lobby/MonthlyMonster/DlgMonthlyMonster_BonusInfo";

    private UILabel mLbBonusPeriod;
    private UIInfiniteTableView mITVMonster;

    /// <summary>
    /// Null when no season matches the current local time, which makes refresh and show skip their
    /// work.
    /// </summary>
    private MsgMonthlyMonsterSeasonData mMonthlyMonsterSeasonData;
    /// <summary>
    /// Only loaded when a season exists, so it can be null even after init.
    /// </summary>
    private List<MsgMonthlyMonsterData> mMonthlyMonsterDatas;

    protected override void OnDialogInit()
    {
        var content = GetDialogChild("Content");
        mLbBonusPeriod = content.Find("Bonus/Txt").GetComponent<UILabel>();
        mITVMonster = content.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();

        // Loading here, before refresh or show run, means both always read the data fetched at
        // init.
        SetData();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    void SetData()
    {
        // Server UTC time is converted to the user's local time before the season lookup.
        mMonthlyMonsterSeasonData = GameDataManager.instance.GetMonthlyMonsterSeasonData(UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow));

        if(mMonthlyMonsterSeasonData != null)
            mMonthlyMonsterDatas = GameDataManager.instance.GetAllMonthlyMonsterDatas(mMonthlyMonsterSeasonData.monster_group_uid, false);
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    protected override void OnDialogShow()
    {
        if (mMonthlyMonsterSeasonData == null)
            return;

        // Storing the season uid before playing means the talk plays only the first time the
        // dialog is shown in each season.
        if (SettingDataManager.instance.LastShowMonthlyMonsterBonusInfoSeq != mMonthlyMonsterSeasonData.uid)
        {
            SettingDataManager.instance.LastShowMonthlyMonsterBonusInfoSeq = mMonthlyMonsterSeasonData.uid;
            NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.month.bonus.info.001"), null);
        }
    }

    void Refresh()
    {
        UpdateBonusPeriod();
        UpdateMonster();
    }

    void UpdateBonusPeriod()
    {
        if (mMonthlyMonsterSeasonData == null)
        {
            NGUITools.SetActive(mLbBonusPeriod.gameObject, false);
            return;
        }

        // open_date and close_date are treated as Unix times after the cast to long.
        var oStartDateTime = GameTime.GetDateTimeFromUnixTime((long)mMonthlyMonsterSeasonData.open_date);
        var oEndDateTime = GameTime.GetDateTimeFromUnixTime((long)mMonthlyMonsterSeasonData.close_date);

        // Eight values go into the format string: the start's month, day, hour and minute, then
        // the end's.
        mLbBonusPeriod.text = String.Format(StringTable.Get("ustr.gacha.festival.period"), oStartDateTime.Month, oStartDateTime.Day, oStartDateTime.Hour, oStartDateTime.Minute, oEndDateTime.Month, oEndDateTime.Day, oEndDateTime.Hour, oEndDateTime.Minute);
    }

    void UpdateMonster()
    {
        if (mMonthlyMonsterSeasonData == null || mMonthlyMonsterDatas == null)
            return;

        // The table gets only a count; the delegate fills each cell by index, so a cell's Target
        // must be a GameObject carrying the item component.
        mITVMonster.Init(mMonthlyMonsterDatas.Count, delegate(UIInfiniteTableCellItem item, int index)
        {
            var oGameObject = item.Target as GameObject;
            var oItem = oGameObject.GetComponent<DlgMonthlyMonster_BonusInfo_Item>();
            oItem.SetData(mMonthlyMonsterDatas[index]);
        }, null);

        mITVMonster.ResetPosition();
    }
}
