/*
 * Lets the player choose between a Titan (non-target) battle and a clan-versus-clan battle, and
 * reports the choice to the opener as a TITAN or CLAN dialog message. Each button carries a
 * countdown timer. The Titan timer is shown only when the clan season is in END_SEASON, and it
 * counts down to the second value of the season battle times. The clan timer is shown during the
 * clan season and counts down to today's close time of the current versus battle.
 * RefreshRemainingTime redraws both timers and reschedules itself once a second while either timer
 * is visible. Each refresh also starts the CvC tutorial until the user's tutorial-complete flag is
 * true.
 */
using Protocol;
using System;
using System.Collections;
using TelnezoRpg;
using UnityEngine;

public class DlgClan_SelectBattleType : Dialog
{
    public static string Path = "UI/Clan/DlgClan_SelectBattleType";
    /// <summary>
    /// Message names sent to the opener; the opener compares against these values.
    /// </summary>
    public static string DlgMsgTitan = "TITAN";
    public static string DlgMsgClan = "CLAN";

    /// <summary>
    /// Filled only in END_SEASON; index 1 is read as the battle end time in the same clan-time
    /// units as nowTime.
    /// </summary>
    private long[] mBattleTimes;

    // 시간 갱신 UI
    private Transform mTrTimerTitan;
    private UILabel mLbTimerTitan;

    private Transform mTrTimerClan;
    private UILabel mLbTimerClan;

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Content/BtnVsTitan", "OnBtnVsTitan");
        SetDialogBtnHandler("Content/BtnVsClan", "OnBtnVsClan");

        mTrTimerTitan = GetDialogChild("Content/BtnVsTitan/Timer");
        // Both timer objects must have a child named Txt, since Find's result is used without a
        // check.
        mLbTimerTitan = mTrTimerTitan.Find("Txt").GetComponent<UILabel>();

        mTrTimerClan = GetDialogChild("Content/BtnVsClan/Timer");
        mLbTimerClan = mTrTimerClan.Find("Txt").GetComponent<UILabel>();

        // 클랜 논타겟 - 시즌 종료 상태일 때
        NGUITools.SetActive(mTrTimerTitan.gameObject, (UserDataManager.instance.GetClanBattleSeasonState == ClanBattleSeasonState.END_SEASON));
        // CvC 배틀이 가능한 시간에만
        NGUITools.SetActive(mTrTimerClan.gameObject, GameDataManager.instance.CheckClanSeason());
        
        if (UserDataManager.instance.GetClanBattleSeasonState == ClanBattleSeasonState.END_SEASON)
        {
            // When the state is not END_SEASON, mBattleTimes stays null, so RefreshRemainingTime
            // hides the Titan timer.
            mBattleTimes = UserDataManager.instance.GetClanSeasonBattleTimeByUnixTime(UserDataManager.instance.ConvertUtcToUserClanTime(GameTime.ServerUtcNow));
        }
        RefreshRemainingTime();
    }

    protected override void OnDialogRefresh()
    {
        CheckTutorial();
    }

    private void CheckTutorial()
    {
        Protocol.MsgUserMeta tutorialDone = UserDataManager.instance.GetUserMeta(UserMetaType.CLAN_VS_CLAN_COMPLETE_TUTORIAL);

        // A missing meta entry counts as not done, so a new user gets the tutorial.
        if ((tutorialDone == null) || (tutorialDone.v_bool == false))
        {
            // Static flag, so the battle field dialog can see that the tutorial is running.
            DlgClanVersus_BattleField.isTutorial = true;
            StartCoroutine(StartCVCTutorial());
        }
    }

    IEnumerator StartCVCTutorial()
    {
        // Adds the tutorial component to the main game object and runs it; its completion callback
        // does nothing.
        TutorialBase tuBase = GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialCVC)) as TutorialBase;
        tuBase.Run((TutorialBase tu, bool completed) =>
        {
        });
        yield break;
    }

    void OnBtnVsTitan()
    {
        SendDialogMsg(DlgMsgTitan, false);
        OnBtnClose();
    }

    void OnBtnVsClan()
    {
        SendDialogMsg(DlgMsgClan, false);
        OnBtnClose();
    }

    void RefreshRemainingTime()
    {
        // 클랜 논타겟 갱신 시간
        if (mBattleTimes != null)
        {
            MsgClanSeasonHistory msg = UserDataManager.instance.CurrentClanSeasonHistory;
            long nowTime = UserDataManager.instance.ConvertUtcToUserClanTime(GameTime.ServerUtcNow);
            
            if (msg != null && nowTime > 0 && mBattleTimes[1] > 0)
            {
                // For example, a remaining 3725 seconds gives 1 hour (3725 / 3600), then 125 left,
                // so 2 minutes and 5 seconds.
                long remain = mBattleTimes[1] - nowTime;

                if (remain > 0)
                {
                    long hour = remain / 3600; remain = Utils.Modulus(remain, 3600);
                    long min = remain / 60; remain = Utils.Modulus(remain, 60);
                    long sec = remain;

                    // The display keeps at most two digits for hours, so any wait over 99 hours
                    // shows as 99:59:59.
                    if (hour > 99)
                    {
                        hour = 99;
                        min = 59;
                        sec = 59;
                    }

                    mLbTimerTitan.text = string.Format(StringTable.Get("ustr.lobby.server.event.remain.time"), hour, min, sec);
                }
                else
                {
                    NGUITools.SetActive(mTrTimerTitan.gameObject, false);
                }
            }
            else
            {
                NGUITools.SetActive(mTrTimerTitan.gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(mTrTimerTitan.gameObject, false);
        }

        // CvC 전투 종료 시간
        if (UserDataManager.instance.Clan.cvc_season_state == CVCSeasonState.ON_AIR &&
            UserDataManager.instance.UserClanCVCPhaseHistory != null)
        {
            MsgClanSeasonBattle seasonBattle = null;

            if (GameDataManager.instance.GetCurrentClanSeason() != null)
            {
                seasonBattle = GameDataManager.instance.GetCurrentClanVsSeasonBattle(UserDataManager.instance.Clan.timezone);

                // If no versus battle is current in the clan's timezone, the next one is used, so
                // the timer can show before a battle opens.
                if (seasonBattle == null)
                {
                    seasonBattle = GameDataManager.instance.GetNextClanVsSeasonBattle();
                }

                if (seasonBattle != null)
                {
                    long serverTimezone = UserDataManager.instance.Clan.timezone;
                    // When the phase history records a different late timezone, the battle current
                    // there is also checked; if its uid differs from the chosen battle, no clan
                    // timer is shown.
                    if (UserDataManager.instance.Clan.timezone != UserDataManager.instance.UserClanCVCPhaseHistory.late_timezone)
                    {
                        serverTimezone = UserDataManager.instance.UserClanCVCPhaseHistory.late_timezone;
                    }

                    MsgClanSeasonBattle stayedSeasonBattle = GameDataManager.instance.GetCurrentClanVsSeasonBattle(serverTimezone);
                    if (stayedSeasonBattle != null && seasonBattle.uid != stayedSeasonBattle.uid)
                    {
                        seasonBattle = null;
                    }
                }
            }

            if (seasonBattle == null)
            {
                NGUITools.SetActive(mTrTimerClan.gameObject, false);
            }
            else
            {
                DateTime currentTime = UserDataManager.instance.ClanTime;

                // The end time is today's date plus the close time, in clan time; a close time
                // already past makes remain zero or less, and the timer is hidden.
                DateTime endTime = currentTime.Date.AddHours(seasonBattle.close_time.h).AddMinutes(seasonBattle.close_time.m).AddSeconds(seasonBattle.close_time.s);
                long remain = (long)(endTime - currentTime).TotalSeconds;

                NGUITools.SetActive(mTrTimerClan.gameObject, (remain > 0));

                if (remain > 0)
                {
                    long hour = remain / 86400; remain = Utils.Modulus(remain, 86400);
                    long min = remain / 3600; remain = Utils.Modulus(remain, 3600);
                    long sec = remain / 60;
                    long mSec = Utils.Modulus(remain, 60);

                    string format = StringTable.Get("ustr.lobby.server.event.remain.time");
                    mLbTimerClan.text = string.Format(format, min, sec, mSec);
                }
                else
                {
                    NGUITools.SetActive(mLbTimerClan.gameObject, false);
                }
            }
        }
        else
        {
            NGUITools.SetActive(mTrTimerClan.gameObject, false);
        }

        // 갱신
        if (mTrTimerTitan.gameObject.activeSelf || mTrTimerClan.gameObject.activeSelf)
        {
            // Invoke by name reschedules this method; once both timers are hidden, the loop stops.
            Invoke("RefreshRemainingTime", (float)1.0f);
        }
    }
}
