/*
 * Runs the Colossus dungeon panel. It has three parts: soul-stone reward progress, a
 * weekday-specific dungeon entry with either a daily count or a paid reset, and notices that
 * switch on weekends. Awake caches widgets, binds buttons and calls Refresh. Refresh runs
 * UpdateSoulStone, UpdateDungeon and UpdateDesc in that order, and UpdateDesc relies on the
 * weekend flag that UpdateDungeon sets. UpdateDungeon also saves the weekday in UserDataManager,
 * and OnBtnBattle compares it with the current day to ask the server for a history refresh when
 * the day has changed. The reward, reset and history-refresh response handlers call Refresh again
 * so the panel shows the new counts.
 */
using Clover;
using Prime31;
using Protocol;
using System;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 콜로서스 섀도우 던전
/// </summary>
public class DlgDungeon_Panel_Colossus : DlgDungeon_Panel_Base
{
    /// <summary>
    /// Static flag set true in OnEnable and false in OnDisable, so whether the panel is showing can
    /// be read without an instance reference.
    /// </summary>
    public static bool isEnabled = false;
    public static string Path = "Assets/Game/GameResources/RemoteResources/UI/SelectStage";
    private const string ENERGY_ICON = "currency_icon_wing";

    private MonsterItem mSoulStoneMonster;
    private UISprite mSpGauge;
    private UISprite mSpCostIcon;
    private UIButton mBtnReceive;
    private UILabel mLbRewardDesc;
    private UILabel mLbProgress;
    private UILabel mLbBtnCount;
    private UILabel mLbBtnCost;
    private UILabel mLbDungeonName;
    private Transform mTrBtnBattle;
    private GameObject mGoDungeon;
    private GameObject mGoNotice;
    private GameObject mGoWeekendNotice;
    private GameObject mGoCount;
    private GameObject mGoReset;

    private MsgDungeonSubStage mDungeonSubStage;
    /// <summary>
    /// True once two or more daily clears are recorded. It turns the battle button from energy
    /// entry into a paid reset.
    /// </summary>
    private bool mIsReset;
    private bool mIsWeekend;
    /// <summary>
    /// Weekday captured at the last Refresh. The same value is mirrored into
    /// UserDataManager.SavedColossusDayOfWeek.
    /// </summary>
    private DayOfWeek mDayOfWeek;
    /// <summary>
    /// Reset price chosen by UpdateDungeon for the current reset count. OnBtnBattle's purchase box
    /// uses it.
    /// </summary>
    private MsgPrice mResetPrice;

    protected override void Awake()
    {
        base.Awake();

        var trPanel = this.transform;

        // 소울스톤 획득
        var trSs = trPanel.Find("Main/SoulStone");

        mSoulStoneMonster = trSs.Find("MonsterItem").GetComponent<MonsterItem>();
        mSpGauge = trSs.Find("ProgressBg/Progress").GetComponent<UISprite>();
        mLbRewardDesc = trSs.Find("LbRewardDesc").GetComponent<UILabel>();
        mLbProgress = trSs.Find("ProgressBg/Lb").GetComponent<UILabel>();
        mBtnReceive = trSs.Find("BtnReceive").GetComponent<UIButton>();

        // 던전
        var trDungeon = trPanel.Find("Main/Dungeon");

        mGoDungeon = trDungeon.gameObject;
        mGoCount = trDungeon.Find("BtnBattle/Desc/Count").gameObject;
        mGoReset = trDungeon.Find("BtnBattle/Desc/Reset").gameObject;
        mLbBtnCount = trDungeon.Find("BtnBattle/Desc/Count/LbCount").GetComponent<UILabel>();
        mLbDungeonName = trDungeon.Find("Title").GetComponent<UILabel>();
        mTrBtnBattle = trDungeon.Find("BtnBattle");
        mLbBtnCost = trDungeon.Find("BtnBattle/Price").GetComponent<UILabel>();
        mSpCostIcon = trDungeon.Find("BtnBattle/PriceType").GetComponent<UISprite>();

        // 준비문구
        var trDesc = trPanel.Find("Main/Desc");

        mGoNotice = trDesc.Find("LbNotice").gameObject;
        mGoWeekendNotice = trDesc.Find("LbWeekendNotice").gameObject;

        this.SetBtnHandlerForGameObject("Main/Dungeon/BtnBattle", "OnBtnBattle");
        this.SetBtnHandlerForGameObject("Main/SoulStone/BtnReceive", "OnBtnReceive");
        this.SetBtnHandlerForGameObject("Info/SkillBook/Btn", "OnBtnSkillBook");

        // Refresh runs only after every widget is cached and every button handler is bound,
        // because the update methods write to those widgets.
        Refresh();
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        isEnabled = true;
    }
    protected override void OnDisable()
    {
        base.OnDisable();

        isEnabled = false;
    }

    /// <summary>
    /// The order matters: UpdateDesc reads mIsWeekend, which UpdateDungeon assigns.
    /// </summary>
    private void Refresh()
    {
        UpdateSoulStone();
        UpdateDungeon();
        UpdateDesc();
    }

    // 소울스톤 UI
    private void UpdateSoulStone()
    {
        // 소울스톤 획득
        uint soulStoneUID = GameDataManager.GetSetting("dungeon.colossus.victory.reward2", false).v_uid;
        MsgRandom random = GameDataManager.instance.GetRandom(soulStoneUID);
        // Takes the first item of the reward random table as the soul-stone monster, so the table
        // must contain at least one item.
        uint monsterUID = random.items[0].uid;
        MsgMonster msgMonster = GameDataManager.instance.GetMonster(monsterUID);
        // If the monster is missing, the progress gauge, label and receive button are left as they
        // were.
        if (msgMonster == null)
            return;

        MsgUserMonster msgUserMonster = GameDataManager.instance.ConvertToDisplayMonster(msgMonster, 0, MonsterGrade.NORMAL, MonsterStatWeightType.random);
        mSoulStoneMonster.SetData(msgUserMonster, false, false, false, false);
        // A long touch opens the 3D info for the display monster captured above, not for the
        // monster argument passed to the callback.
        mSoulStoneMonster.SetOnBtnLongTouch = (MonsterItem self, MsgUserMonster msgUserMonster1) =>
        {
            var dlgMonster3DInfo = Dialog.Create<DlgMonster3DInfo>();
            dlgMonster3DInfo.IsUserMonter = false;
            dlgMonster3DInfo.SetBtnRune(true);
            dlgMonster3DInfo.UserMonster = msgUserMonster;
            dlgMonster3DInfo.Refresh();
            return true;
        };

        // 획득 가능한 SoulStone
        int reward2Cnt = GameDataManager.GetSetting("dungeon.colossus.victory.reward2.count", false).v_int;
        uint clearCnt = UserDataManager.instance.UserColossusDungeonStageHistory.rewardable_clear_count;
        // Example: 7 clears with a goal of 10 gives 0.7. 12 clears clamp to 1 so the gauge never
        // overfills.
        float rate = Math.Min((float)clearCnt / reward2Cnt, 1);

        // The label caps the numerator as well: 12 clears with a goal of 10 shows "10/10".
        mLbProgress.text = string.Format("{0}/{1}", Math.Min(clearCnt, reward2Cnt), reward2Cnt);
        mSpGauge.fillAmount = rate;
        // Receive is enabled only once clears reach the goal. OnBtnReceive checks the same
        // threshold again before sending.
        mBtnReceive.isEnabled = clearCnt >= reward2Cnt;

        // 보유량
        MsgUserMonsterDictData msgUserMonsterDictData = UserDataManager.instance.GetSoulstoneList().Find(x => x.monster_uid == monsterUID);
        // Stays 0 when the user has no soul-stone entry for this monster.
        uint haveCnt = 0;
        if (msgUserMonsterDictData != null)
            haveCnt = msgUserMonsterDictData.soulstone;

        // 소유 수량
        mLbRewardDesc.text = string.Format(StringTable.Get("ustr.colosuss.sieg.soulstone.desc"), haveCnt);
    }

    // 던전 영역 업데이트
    private void UpdateDungeon()
    {
        // 요일 던전 UID
        uint dungeonUID = 0;
        // Weekday in user-local time. It is saved so that OnBtnBattle can spot a day change since
        // this refresh.
        mDayOfWeek = GameTime.DTUserNow.DayOfWeek;
        UserDataManager.instance.SavedColossusDayOfWeek = mDayOfWeek;
        switch (mDayOfWeek)
        {
            case DayOfWeek.Monday:
                dungeonUID = GameDataManager.instance.GetUidByString("colossus.dungeon.mon");
                break;
            case DayOfWeek.Tuesday:
                dungeonUID = GameDataManager.instance.GetUidByString("colossus.dungeon.tue");
                break;
            case DayOfWeek.Wednesday:
                dungeonUID = GameDataManager.instance.GetUidByString("colossus.dungeon.wed");
                break;
            case DayOfWeek.Thursday:
                dungeonUID = GameDataManager.instance.GetUidByString("colossus.dungeon.thu");
                break;
            case DayOfWeek.Friday:
                dungeonUID = GameDataManager.instance.GetUidByString("colossus.dungeon.fri");
                break;
            case DayOfWeek.Saturday:
            // On Saturday and Sunday dungeonUID stays 0 and only the weekend flag is set, which
            // hides the dungeon section.
            case DayOfWeek.Sunday:
                mIsWeekend = true;
                break;
        }

        // 주말이면 던전 내용 안보여줌
        NGUITools.SetActive(mGoDungeon, !mIsWeekend);

        if (!mIsWeekend)
        {
            // 요일별 던전 슬롯 등장 몬스터 설정
            int i = Math.Min((int)mDayOfWeek - 1, UserDataManager.instance.UserColossusMonsterSlots.Count - 1);
            UserDataManager.instance.UserColossusMonsterSlot = UserDataManager.instance.UserColossusMonsterSlots[i];

            MsgUserColossusDungeonStageHistory histry = UserDataManager.instance.UserColossusDungeonStageHistory;

            // 스테이지
            mDungeonStage = GameDataManager.instance.GetDungeonStage(dungeonUID);
            // If the stage is not found, the name label and mDungeonSubStage keep their earlier
            // values.
            if (mDungeonStage != null)
            {
                mDungeonSubStage = GameDataManager.instance.GetDungeonSubStage(mDungeonStage.substages[0]);
                mLbDungeonName.text = StringTable.Get(mDungeonSubStage.name);
            }

            // 리셋 유무
            mIsReset = histry.daily_clear_count >= 2;
            NGUITools.SetActive(mGoReset, mIsReset);
            NGUITools.SetActive(mGoCount, !mIsReset);

            if (mIsReset)
            {
                // 리셋 횟수에 따른 가격 업데이트
                List<MsgPrice> resetPrices = mDungeonStage.generalDungeonStageInfo.hard_reset_prices;
                // Example: with three reset prices and 5 resets already used, the index clamps to
                // 2, so the last price repeats for every later reset.
                int resetCnt = Math.Min((int)histry.daily_reset_count, resetPrices.Count - 1);
                mResetPrice = resetPrices[resetCnt];
                UIHelper.SetPriceUI(mTrBtnBattle, string.Empty, mResetPrice, true);
            }
            else
            {
                // 입장 비용
                mSpCostIcon.spriteName = ENERGY_ICON;
                mLbBtnCost.text = mDungeonSubStage.required_energy.ToString();
            }

            // 입장 횟수
            int reward2Cnt = GameDataManager.GetSetting("dungeon.colossus.entry.daily", false).v_int;
            uint clearCnt = histry.daily_clear_count;
            mLbBtnCount.text = string.Format("{0}/{1}", clearCnt, reward2Cnt);
        }
    }

    private void UpdateDesc()
    {
        // 준비문구
        NGUITools.SetActive(mGoNotice, !mIsWeekend);
        NGUITools.SetActive(mGoWeekendNotice, mIsWeekend);
    }

    public void OnBtnBattle()
    {
        if (mIsWeekend)
            return;

        // If the day changed since the last refresh, the panel asks the server to refresh history
        // instead of entering. The response handler then calls Refresh.
        if (UserDataManager.instance.SavedColossusDayOfWeek != GameTime.DTUserNow.DayOfWeek)
        {
            Client.instance.RequestRefreshDungeonHistory(RefreshDungeonType.COLOSSUS_RESET);
            return;
        }

        if (!mIsReset)
        {
            var dlg = Dialog.Create<DlgColossusReadyToBattle>();
            dlg.SetData(mDungeonSubStage);
        }
        else
        {
            var dlg = DlgMessageBox.CreateBuyBox(StringTable.Get("ustr.colossus.reset.desc"), string.Empty,
                TelnezoRpg.StringTable.Get("ustr.colossus.reset.title"), mResetPrice, DlgMessageBox.MsgBoxType.CancelableBuy);
            // Affordability is decided when the box opens, not when the player confirms.
            bool ok = UserDataManager.instance.IsAvailableToBuy(mResetPrice);
            // On a positive answer it either shows the not-enough-money error locally or sends the
            // reset request for this stage. The reply arrives in OnPacketRspResetEntryColossus.
            dlg.SetOnDialogMsg = (string msg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(msg))
                {
                    if (ok == false)
                        Utils.ShowCommonErrorDialog(Result.NOT_ENOUGH_MONEY);
                    else
                        Client.instance.RequestResetEntryColossus(mDungeonStage.uid);
                }
            };
        }
    }

    private void OnBtnSkillBook()
    {
        Dialog.Create<DlgDungeon_SkillBook>();
    }

    private void OnBtnReceive()
    {
        uint clearCnt = UserDataManager.instance.UserColossusDungeonStageHistory.rewardable_clear_count;
        int reward2Cnt = GameDataManager.GetSetting("dungeon.colossus.victory.reward2.count", false).v_int;

        // Uses the same clear threshold as the receive button's enabled state.
        if (clearCnt >= reward2Cnt)
            Client.instance.RequestRewardColossus();
    }

    /// <summary>
    /// On success it shows a band with the monster from the response and the amount from the reward
    /// table's first item, plays a sound, and refreshes. Failed responses are not handled here.
    /// </summary>
    public void OnPacketRspRewardColossus(HttpResponseCode httpCode,  Result resCode, RspRewardColossus rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            var dlgMessageBand = Dialog.Create<DlgMessageBand>();

            int reward2Cnt = GameDataManager.GetSetting("dungeon.colossus.victory.reward2", false).v_int;

            MsgMonster msgMonster = GameDataManager.instance.GetMonster(rsp.user_monster_dict_data.monster_uid);
            MsgUserMonster msgUserMonster = GameDataManager.instance.ConvertToDisplayMonster(msgMonster, 0, MonsterGrade.NORMAL, MonsterStatWeightType.random);

            string title = StringTable.Get(StringTable.ID.ustr_mission_reward_special);
            uint soulStoneUID = GameDataManager.GetSetting("dungeon.colossus.victory.reward2", false).v_uid;
            var random = GameDataManager.instance.GetRandom(soulStoneUID);
            string msg = string.Format(StringTable.Get(StringTable.ID.ustr_toast_receive_gift),
                        random.items[0].amount, StringTable.Get(StringTable.ID.ustr_colossus_siegfried_soulstone));

            dlgMessageBand.SetData(title, msg, msgUserMonster, false, true);

            SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
            Refresh();
        }
    }

    /// <summary>
    /// Success refreshes the panel and shows a toast only when isRefresh is set. Not-enough-money
    /// shows the error. An invalid history triggers the same history refresh as a day change. Any
    /// other code goes to the common error dialog.
    /// </summary>
    public void OnPacketRspResetEntryColossus(HttpResponseCode httpCode, Result resCode, RspResetEntryColossus rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            if (rsp.isRefresh)
            {
                Toast.Show(StringTable.Get(StringTable.ID.ustr_dlg_common_refresh_succeed));
            }

            Refresh();
        }
        else if (resCode == Result.NOT_ENOUGH_MONEY)
        {
            Utils.ShowCommonErrorDialog(Result.NOT_ENOUGH_MONEY);
        }
        else if (resCode == Result.INVALID_DUNGEON_HISTORY)
        {
            Client.instance.RequestRefreshDungeonHistory(RefreshDungeonType.COLOSSUS_RESET);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Only a successful reply is handled: it shows a toast and rebuilds the panel for the new
    /// day's history.
    /// </summary>
    public void OnPacketRspRefreshDungeonHistory(HttpResponseCode httpCode, Result resCode, RspRefreshDungeonHistory rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            Toast.Show(StringTable.Get(StringTable.ID.ustr_dlg_common_refresh_succeed));
            Refresh();
        }
    }
}
