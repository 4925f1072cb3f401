/*
 * Shows the Lupin collection dungeon panel: the season countdown, the user's clue tickets against
 * the season's entry cost, and up to three reward monster icons. Entry is gated on having enough
 * clue tickets. Awake caches the labels, the reward items and the current season. The UpdateInfo
 * override refreshes the countdown and clue counts and lays out the reward icons centred around
 * zero. FixedUpdate calls UpdateExpireTime once the accumulated unscaled time exceeds one second.
 * OnBtnBattleStart looks up the season and ticket count again before opening the ready dialog.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 루팡 콜렉션 던전
/// </summary>
class DlgDungeon_Panel_Lupin : DlgDungeon_Panel_Base
{
    /// <summary>
    /// Number of reward slots looked up in Awake, named Reward_00 to Reward_02.
    /// </summary>
    private const int MAX_REWARD_MONSTER_COUNT = 3;
    private Transform mTrMonster;
    private UILabel mLblExpire;
    private UILabel mLblMyClue;
    private UILabel mLblBtnClue;
    private UIGrid mGrid;

    private MsgLupinDungeonSeason mLupinDungeonSeason;
    private List<MonsterItem> mRewardMonsters = new List<MonsterItem>();

    protected override void Awake()
    {
        base.Awake();

        var trPanel = this.transform;

        mLblExpire = trPanel.Find("Main/Expire/Txt").GetComponent<UILabel>();
        mLblMyClue = trPanel.Find("Info/Clue/Amount/Txt").GetComponent<UILabel>();
        mLblBtnClue = trPanel.Find("BtnBattle/Table/Ticket1/TxtNum").GetComponent<UILabel>();
        mLbDungeonTitle = trPanel.Find("Info/Title/Txt").GetComponent<UILabel>();

        // The season is read once here; the timer and the reward code skip a missing season, while
        // the battle button looks the season up again.
        mLupinDungeonSeason = GameDataManager.instance.GetCurrLupinDungeonSeason();

        var trReward = trPanel.Find("Info/Reward/List");

        mGrid = trReward.GetComponent<UIGrid>();

        for (int i = 0; i < MAX_REWARD_MONSTER_COUNT; i++)
        {
            // Names are built as Reward_00, Reward_01 and Reward_02. The fixed zero prefix only
            // fits single-digit indexes.
            mRewardMonsters.Add(trReward.Find(string.Format("Reward_0{0}", i)).GetComponent<MonsterItem>());
        }

        this.SetBtnHandler("BtnBattle", "OnBtnBattleStart");
        this.SetBtnHandler("Info/Clue/BtnInfo", "OnBtnHelp");
    }

    private void FixedUpdate()
    {
        mElapsedTime += Time.unscaledDeltaTime;

        // Refreshes the countdown whenever the accumulated unscaled time passes one second.
        if (mElapsedTime > 1.0f)
            UpdateExpireTime();
    }

    private void UpdateExpireTime()
    {
        string strLeftTime = string.Empty;

        if (mLblExpire != null && mLupinDungeonSeason != null)
        {
            System.DateTime expireDate = GameTime.GetDateTimeFromUnixTime(mLupinDungeonSeason.close_date);
            System.DateTime currDate = GameTime.DTUserNow;
            // Past the close date the string stays empty, so the label is cleared.
            if (expireDate >= currDate)
            {
                System.TimeSpan leftTime = expireDate - currDate;
                // Example: 1 day 3 h 5 m left uses the day format with 1, 3, 5 and the seconds.
                // Under a day, the hour format uses the Hours component only.
                if (leftTime.Days > 0)
                {
                    strLeftTime = string.Format(TelnezoRpg.StringTable.Get(StringTable.ID.uid_event_lupin_left_day), leftTime.Days, leftTime.Hours, leftTime.Minutes, leftTime.Seconds);
                }
                else
                {
                    strLeftTime = string.Format(TelnezoRpg.StringTable.Get(StringTable.ID.uid_event_lupin_left_time), leftTime.Hours, leftTime.Minutes, leftTime.Seconds);
                }
            }

            mLblExpire.text = strLeftTime;
        }
    }

    protected override void UpdateInfo()
    {
        base.UpdateInfo();

        UpdateExpireTime();

        // 내가 가지고 있는 clue
        MsgUserLupinDungeon userLupinDungeon = UserDataManager.instance.UserLupinDungeon;
        if (userLupinDungeon != null && mLblMyClue != null)
            mLblMyClue.text = userLupinDungeon.clue_ticket_count.ToString();

        // 던젼에 들어가는데 필요한 clue
        MsgLupinDungeonSeason lupinDungeonSeason = GameDataManager.instance.GetCurrLupinDungeonSeason();
        // The required clue count comes from a fresh season lookup, while the rewards below use
        // the season cached in Awake.
        if (lupinDungeonSeason != null && mLblBtnClue != null)
            mLblBtnClue.text = lupinDungeonSeason.clue_ticket_count.ToString();

        // 보상 몬스터들
        if (mLupinDungeonSeason == null)
            return;

        int term = 100;
        // Centres the icons 100 units apart. For example, 3 rewards start at -100, placing icons
        // at -100, 0 and 100, while a single reward sits at 0.
        var posX = (mLupinDungeonSeason.reward_mon_uids.Count - 1) * term * -0.5f;
        CloverLog.Log(posX.ToString());

        for (int i = 0; i < mLupinDungeonSeason.reward_mon_uids.Count; i++)
        {
            NGUITools.SetActive(mRewardMonsters[i].gameObject, true);

            mRewardMonsters[i].transform.localPosition = new Vector3(posX + (i * term), 0, 0);
            MsgMonster monster = GameDataManager.instance.GetMonster(mLupinDungeonSeason.reward_mon_uids[i]);
            MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, MonsterStatWeightType.random);

            // Each icon shows a display-only monster at its born grade. Selecting it opens the
            // non-user 3D info dialog.
            mRewardMonsters[i].SetData(userMonster, false, false, false, true);
            mRewardMonsters[i].SetOnBtnSelect = (MonsterItem clickedItem, MsgUserMonster umd)
                =>
            {
                if (umd == null)
                    return false;

                var dlg = Dialog.Create<DlgMonster3DInfo>();
                dlg.IsUserMonter = false;
                dlg.UserMonster = umd;
                dlg.Refresh();
                return true;
            };
        }

        // Hides the slots left over when the season lists fewer reward monsters than there are
        // slots.
        for (int i = mLupinDungeonSeason.reward_mon_uids.Count; i < mRewardMonsters.Count; i++)
        {
            NGUITools.SetActive(mRewardMonsters[i].gameObject, false);
        }
    }

    private void OnBtnHelp()
    {
        var dlg = DlgMessageBox_LongMsg.Create(
            StringTable.Get(StringTable.ID.uid_event_lupin_help_clue),
            string.Empty, StringTable.Get(StringTable.ID.uid_event_lupin_clue_title),
            DlgMessageBox.MsgBoxType.Confirm) as DlgMessageBox_LongMsg;
        // Widens the help box so the long clue explanation fits.
        dlg.SetMessageWidth(630);
    }

    private void OnBtnBattleStart()
    {
        MsgLupinDungeonSeason lupinDungeonSeason = GameDataManager.instance.GetCurrLupinDungeonSeason();
        if (lupinDungeonSeason == null)
        {
            Toast.Show(StringTable.Get(StringTable.ID.ustr_festival_capture_seeyoulater));
            return;
        }

        MsgUserLupinDungeon userLupinDungeon = UserDataManager.instance.UserLupinDungeon;
        // Missing user data counts as having too few clues, so the confirm box appears and no
        // dialog opens.
        if (userLupinDungeon == null || userLupinDungeon.clue_ticket_count < lupinDungeonSeason.clue_ticket_count)
        {
            DlgMessageBox.Create(StringTable.Get(StringTable.ID.uid_event_lupin_more_clue), DlgMessageBox.MsgBoxType.Confirm);
            return;
        }

        Dialog.Create<DlgLupinReadyToBattle>();
    }
}
