/*
 * Fills one list row for a time-limited guardian dungeon from a find-history record and lets the
 * player start it. SetData looks up the dungeon stage, its target monster and first sub-stage,
 * decides whether the current time falls inside the open window, and switches between the open
 * widgets (battle button, count, timer) and the closed widgets (event period, lock) before passing
 * the sub-stage to the base item. FixedUpdate then refreshes the countdown about once a second
 * while the row is open, using the expiry that SetData cached. OnBtnBattle checks availability and
 * expiry again before opening the ready-to-battle dialog.
 */
using Prime31;
using Protocol;
using TelnezoRpg;
using UnityEngine;


public class DlgDungeon_Item_SpecialGuardian : DlgDungeon_Item_Base
{
    private UILabel mLblDungeonName;
    private UILabel mLblExpireDate;       // 남은시간
    private UILabel mLblEventDate;        // 이벤트 기간
    private UILabel mLblEnergy;
    private UILabel mLblCount;
    private MonsterItem mMonsterItem;
    private Transform mTrEnergy;
    private Transform mTrLock;
    private Transform mTrCount;
    private Transform mTrTimer;
    private Transform mTrDate;

    /// <summary>
    /// Expiry as epoch time. SetData stores it, and UpdateExpireDate converts it back to a DateTime
    /// on every tick.
    /// </summary>
    private long mExpireDate;
    private MsgFriendDungeonFindHistory mSpecialDungeon;
    /// <summary>
    /// Stays true until SetData runs. It decides which widgets are shown and whether FixedUpdate
    /// updates the countdown.
    /// </summary>
    private bool mIsOpen = true;
    /// <summary>
    /// Starts above the one-second threshold, so the first FixedUpdate refreshes the label at once
    /// instead of a second later.
    /// </summary>
    private float mElapsedTime = 2.0f;

    protected override void Awake()
    {
        base.Awake();

        Transform trDungeon = transform;

        // Every child path must exist in the prefab. Transform.Find returns null for a missing
        // child, and calling GetComponent on that null throws.
        mLblDungeonName = trDungeon.Find("Title").GetComponent<UILabel>();
        mLblExpireDate = trDungeon.Find("Timer/TxtRemind").GetComponent<UILabel>();
        mLblEventDate = trDungeon.Find("Date/TxtRemind").GetComponent<UILabel>();
        mLblEnergy = trDungeon.Find("BtnBattle/Price").GetComponent<UILabel>();
        mLblCount = trDungeon.Find("BtnBattle/Count/Count").GetComponent<UILabel>();
        mMonsterItem = trDungeon.Find("RewardMonster").GetComponent<MonsterItem>();
        mTrEnergy = trDungeon.Find("BtnBattle");
        mTrLock = trDungeon.Find("Lock");
        mTrCount = trDungeon.Find("BtnBattle/Count");
        mTrTimer = trDungeon.Find("Timer");
        mTrDate = trDungeon.Find("Date");
    }

    /// <summary>
    /// The dungeon record must be non-null because its uid is read immediately. index is only
    /// forwarded to the base item.
    /// </summary>
    public void SetData(int index, MsgFriendDungeonFindHistory dungeon)
    {
        mSpecialDungeon = dungeon;

        MsgDungeonStage dungeonStage = GameDataManager.instance.GetDungeonStage(mSpecialDungeon.dungeon_uid);
        MsgMonster msgMonster = GameDataManager.instance.GetMonster(dungeonStage.friendDungeonStageInfo.target_monster_uid);
        // Builds a display-only monster at its born grade for the reward icon, so the row never
        // needs a user-owned monster.
        MsgUserMonster msgUserMonster = GameDataManager.instance.ConvertToDisplayMonster(msgMonster, 0, msgMonster.born_grade, MonsterStatWeightType.random);
        mMonsterItem.SetData(msgUserMonster, false, false, false, true);
        mLblDungeonName.text = string.Format(StringTable.Get("ustr.guardian.dungeon.special.dungeon.name"), StringTable.Get(msgMonster.name));

        System.DateTime openDate = GameTime.GetDateTimeFromUnixTime(dungeon.open_date);
        System.DateTime expiredDate = GameTime.GetDateTimeFromUnixTime(dungeon.expired_date);
        mExpireDate = expiredDate.toEpochTime();
        System.DateTime currnetDate = GameTime.DTUserNow;

        // The row counts as open only strictly between the open and expiry instants. At exactly
        // either instant it shows as closed, with the period and the lock.
        mIsOpen = openDate < currnetDate && expiredDate > currnetDate;

        NGUITools.SetActive(mTrEnergy.gameObject, mIsOpen);
        NGUITools.SetActive(mTrCount.gameObject, mIsOpen);
        NGUITools.SetActive(mTrTimer.gameObject, mIsOpen);

        NGUITools.SetActive(mTrDate.gameObject, mIsOpen == false);
        NGUITools.SetActive(mTrLock.gameObject, mIsOpen == false);
        if (mIsOpen)
        {
            mLblCount.text = string.Format(StringTable.Get("ustr.count"), mSpecialDungeon.clear_count, mSpecialDungeon.goal_count);
            mLblDungeonName.color = ColorHelper._4;
        }
        else
        {
            // Example: open 3/5 14:00 and expiry 3/12 14:00 pass 3, 5, 14, 0, 3, 12, 14, 0 to the
            // period format in that order.
            mLblEventDate.text = string.Format(StringTable.Get("ustr.period"), openDate.Month, openDate.Day, openDate.Hour, openDate.Minute, expiredDate.Month, expiredDate.Day, expiredDate.Hour, expiredDate.Minute);
            mLblDungeonName.color = ColorHelper._6_2;
        }

        // Only the first sub-stage of the stage goes to the base item, so the stage must have at
        // least one.
        MsgDungeonSubStage subStage = GameDataManager.instance.GetDungeonSubStage(dungeonStage.substages[0]);
        base.SetData(subStage, index);
    }

    private void FixedUpdate()
    {
        // Adds unscaled time, so changing the time scale does not slow or stop the countdown.
        mElapsedTime += Time.unscaledDeltaTime;

        if (mElapsedTime > 1.0f)
        {
            if (mIsOpen == true)
                UpdateExpireDate();

            // Resets even while closed. The counter keeps cycling, but the label is only written
            // when the row is open.
            mElapsedTime = 0.0f;
        }
    }

    private void UpdateExpireDate()
    {
        if (mLblExpireDate != null)
        {
            string strLeftTime = string.Empty;

            System.DateTime expireDate = GameTime.GetDateTimeFromUnixTime(mExpireDate);
            System.DateTime currDate = GameTime.DTUserNow;
            // Whole days are folded into the hour count, so a dungeon 1 day 2 hours away shows as
            // 26 hours.
            System.TimeSpan leftTime = expireDate - currDate;

            // Once expiry has passed, zeros are shown instead of a negative span.
            if (leftTime.TotalSeconds > 0)
            {
                strLeftTime = string.Format(StringTable.Get("ustr.dlg.dungeon.substage.select.guardian.close.time"), (int)leftTime.TotalHours, leftTime.Minutes, leftTime.Seconds);
            }
            else
            {
                strLeftTime = string.Format(StringTable.Get("ustr.dlg.dungeon.substage.select.guardian.close.time"), 0, 0, 0);
            }

            mLblExpireDate.text = strLeftTime;
        }
    }

    public override void OnBtnBattle()
    {
        // Runs two checks, stage availability first and then history expiry. Either failure shows
        // the same expired toast and stops before any battle state is set.
        if (GameDataManager.instance.IsAvailableDungeonByStage(mDungeonStage) == false)
        {
            Toast.Show(StringTable.Get(StringTable.ID.ustr_dlg_dungeon_substage_select_guardian_expired));
            return;
        }

        if (DlgDungeon_Item_SpecialGuardian.IsAvailableSpecialGuardianDungeon(mSpecialDungeon) == false)
        {
            Toast.Show(StringTable.Get(StringTable.ID.ustr_dlg_dungeon_substage_select_guardian_expired));
            return;
        }

        // Set before the dialog is created, so the flag is already in place when the dialog is
        // built.
        BattleDataManager.instance.IsSpecialDungeon = true;
        var dlgReadyToBattleDungeon = Dialog.Create<DlgReadyToBattle>();

        if (mSpecialDungeon != null)
        {
            // The record is applied through the pre-refresh callback, not by calling SetData
            // directly on the new dialog.
            dlgReadyToBattleDungeon.SetOnDialogPreRefresh
                = () => dlgReadyToBattleDungeon.SetData(mSpecialDungeon);
        }
        else
        {
            dlgReadyToBattleDungeon.SetOnDialogPreRefresh
                = () => dlgReadyToBattleDungeon.SetData(mDungeonSubStage);
        }
    }
    
    /// <summary>
    /// Returns false for null. Otherwise it returns true while expiry is at or after now. Unlike
    /// the window in SetData, it ignores the open date and treats the exact expiry instant as still
    /// available.
    /// </summary>
    public static bool IsAvailableSpecialGuardianDungeon(MsgFriendDungeonFindHistory findHistory)
    {
        if (findHistory == null)
        {
            return false;
        }

        System.DateTime expireDate = GameTime.GetDateTimeFromUnixTime(findHistory.expired_date);
        System.DateTime currDate = GameTime.DTUserNow;
        System.TimeSpan leftTime = expireDate - currDate;
        if (leftTime < System.TimeSpan.Zero)
        {
            return false;
        }

        return true;
    }
}
