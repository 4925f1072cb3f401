/*
 * Shows the lobby's bingo event notice and picks one of three states: a countdown label with a
 * progress badge, an alarm badge, or nothing. The choice comes from the user's bingo data, the
 * season's set data and the per-phase time data. SetData resolves the set and time data and then
 * calls Refresh, which switches the badges. While the countdown is visible, Refresh also starts an
 * UpdateBingo loop that reschedules itself every second. A click opens DlgBingo directly, or on a
 * new bingo day it first asks the server for fresh data and opens the dialog from the response
 * handler.
 */
using UnityEngine;
using TelnezoRpg;
using System;
using Protocol;
using Clover;

public class BingoEventNotice : MonoBehaviour
{
	private const int BINGOSIZE = 5;
	/// <summary>
	/// Highest phase index: upper bound for the time-data clamp and for the reward binary search.
	/// </summary>
	private const int BINGOMAX = 25;

	private LobbyScene mParentLobbyScene;
	
    /// <summary>
    /// Set only when a click sends RequestBingoData, so OnPacketRspUserBingoData ignores responses
    /// this notice did not ask for.
    /// </summary>
    private bool mIsRequestToServer = false;

    private int mAvailRewardCount;

    private string mStrRemainTime = string.Empty;
	private string mStrCount = string.Empty;

    float mElapsedTime = 0.0f;

    MsgUserBingoData    mUserBingoData  = null;
    MsgBingoTimeData    mBingoTimeData  = null;
    MsgBingoSetData     mBingoSetData   = null;
	
    public bool IsClosed { get; private set; }

    private UILabel 	mLblRemainTime;
    private TextBadge mTbBingoCount;
    private Transform 	mTbAlarm;

    protected float ElapsedLoginTimeForBingo
    {
        get { return UserDataManager.instance.ElapsedLoginTimeForBingo; }
    }
    
    private void Awake()
    {
        // Paired with the unregister in OnDestroy; this is how OnPacketRspUserBingoData gets
        // called.
        Client.instance.RegisterPacketHandler(this);

		mLblRemainTime        = this.transform.Find ("TxtRemainTime").GetComponent<UILabel> ();
        mTbBingoCount         = this.transform.Find ("TextBadge").GetComponent<TextBadge> ();
		mTbAlarm = this.transform.Find ("TextBadge2");

		// mStrRemainTime takes hour, minute and second arguments; mStrCount takes a done count and
		// a maximum.
		mStrRemainTime = StringTable.Get ("str.package.shop.limit.time.hour");
		mStrCount = StringTable.Get ("ustr.count");

		this.SetBtnHandlerForSelf ("OnBtnClick");
    }

    public void SetData(MsgUserBingoData ubd)
    {
        mUserBingoData = ubd;

		// The season may be missing, and then mBingoSetData keeps its earlier value.
		MsgBingoSeason season = GameDataManager.instance.GetBingoSeason (mUserBingoData.bingo_season_uid);
		if (season != null) 
		{
			mBingoSetData = GameDataManager.instance.GetBingoSetData(season.bingo_uid_normal, (int)mUserBingoData.bingo_set);
		}

		// Time data for the current phase; a phase of 30 reads entry 25.
		mBingoTimeData = GameDataManager.instance.GetBingoTimeData(Mathf.Clamp((int)ubd.bingo_phase, 0, BINGOMAX));
        
		Refresh();
    }

    private void OnDestroy()
    {
        Client.instance.UnregisterPacketHandler(this);
    }
    
    private void Refresh()
    {
        RefreshBadges();

		// Cancelling first stops repeated Refresh calls from stacking several one-second loops.
		CancelInvoke("UpdateBingo");
        // The label is active only in RefreshBadges' last branch, so the loop runs only while a
        // countdown is shown.
        if (mLblRemainTime.gameObject.activeSelf)
        {
			UpdateBingo();
        }
    }

	private void UpdateBingo()
	{
        // On a new bingo day, progress shows 0 until fresh data arrives.
        if (UserDataManager.instance.IsBingoNewDayOnGame)
        {
			mTbBingoCount.SetData (string.Format(mStrCount, 0, mBingoSetData.bingo_max_count));
        }
        
        UpdateRemainTime();
        // Runs again every second until Refresh cancels it.
        Invoke ("UpdateBingo", 1.0f);
	}

    /// <summary>
    /// Seconds until the current phase unlocks, capped at one session. For example, with total 30
    /// and session 10 minutes, 1500s elapsed gives 300, and 600s elapsed gives 1200, which is
    /// capped to 600.
    /// </summary>
    int GetRemainTime()
    {
        if (mUserBingoData.bingo_phase > mBingoSetData.bingo_max_count ||
            UserDataManager.instance.IsBingoNewDayOnGame)
        {
            return 0;
        }

        int total = (int)mBingoTimeData.total_min_time * 60;
		int session = (int)mBingoTimeData.session_min_time * 60;

        return Mathf.Clamp(total - Mathf.FloorToInt(ElapsedLoginTimeForBingo), 0, session);
    }

    private void UpdateRemainTime()
    {
        int remainTime = GetRemainTime();

        // Splits seconds into parts: 3725 gives 5 seconds, then 62 minutes leaves 2, then 1 hour.
        int sec = Utils.Modulus(remainTime, 60);
        remainTime /= 60;
        int min = Utils.Modulus(remainTime, 60);
        remainTime /= 60;
        int hour = Utils.Modulus(remainTime, 24);
        remainTime /= 24;

        mLblRemainTime.text = string.Format(mStrRemainTime, hour, min, sec);
    }
    
    /// <summary>
    /// Counts phases unlocked by login time but not yet reached. It relies on total_min_time
    /// growing with the phase.
    /// </summary>
    public int RefreshRewardCount()
    {
        if (mUserBingoData.bingo_phase > mBingoSetData.bingo_max_count)
        {
            return 0;
        }

        int left = 1;
        int mid = 0;
        int right = BINGOMAX;

        // Binary search over phases 1..BINGOMAX; afterwards right is the last phase whose
        // threshold is at or below the elapsed time, or 0. With thresholds of 10, 20 and 30
        // minutes and 1300s elapsed, right is 2.
        while (left <= right)
        {
			mid = (left + right) / 2;
			if (ElapsedLoginTimeForBingo < GameDataManager.instance.GetBingoTimeData(mid).total_min_time * 60)
            {
                right = mid - 1;
            }
            else
            {
                left = mid + 1;
            }
        }

		// With right 2 and phase 2 this gives 1; it can be zero or negative, and RefreshBadges
		// treats that as none.
		mAvailRewardCount = right - (int)mUserBingoData.bingo_phase + 1;

        return mAvailRewardCount;
    }

	private void RefreshBadges()
	{
		long bingo_phase = mUserBingoData.bingo_phase;
		int reward = RefreshRewardCount();

		if (bingo_phase > mBingoSetData.bingo_max_count) {
			NGUITools.SetActive(mLblRemainTime.gameObject, false);
			NGUITools.SetActive (mTbBingoCount.gameObject, false);
			NGUITools.SetActive (mTbAlarm.gameObject, false);
		} else if (reward > 0) {
			NGUITools.SetActive(mLblRemainTime.gameObject, false);
			NGUITools.SetActive (mTbBingoCount.gameObject, false);
			NGUITools.SetActive (mTbAlarm.gameObject, true);
		} else {
			NGUITools.SetActive(mLblRemainTime.gameObject, true);
			NGUITools.SetActive (mTbBingoCount.gameObject, true);
			NGUITools.SetActive (mTbAlarm.gameObject, false);

			// phase - 1 is shown as the completed count out of bingo_max_count.
			mTbBingoCount.SetData (string.Format(mStrCount, mUserBingoData.bingo_phase - 1, mBingoSetData.bingo_max_count));
		}
	}

    private void ShowBingoDialog(bool isBingoChange = false)
    {
        // is it valid season?
        long serverTime = UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
        DateTime dateTime = GameTime.GetDateTimeFromUnixTime(serverTime);

        MsgBingoSeason bingoSeason = GameDataManager.instance.GetBingoSeason(dateTime);
        if (bingoSeason == null)
        {
			Toast.Show(StringTable.Get("ustr.friend.no.msg"));
            return;
        }

        DlgBingo dlgBingo = Dialog.Create<DlgBingo>(false);

        dlgBingo.IsBingoChange = isBingoChange;
        dlgBingo.SetData(UserDataManager.instance.UserBingoData);
		// On close, SetData reloads the latest global data, which refreshes again, and IsClosed is
		// set last.
		dlgBingo.SetOnDialogMsg = (dlgMsg) =>
		{
			if (dlgMsg == "Close")
			{
                Refresh();

				// The lobby badge refresh is skipped when no LobbyScene is found.
				mParentLobbyScene = GlobalGOHolder.MainGameObject.GetComponent<LobbyScene> ();
				if (mParentLobbyScene != null) 
				{
					mParentLobbyScene.RefreshBadges (LobbyScene.BadgeRefresh.GiftFriendNotify);
				}

                SetData (UserDataManager.instance.UserBingoData);
				IsClosed = true;
			}
		};
    }
    
    protected void OnBtnClick()
    {
        IsClosed = false;

        mIsRequestToServer = false;

        // New day: the dialog opens later, from the server response.
        if (UserDataManager.instance.IsBingoNewDayOnGame)
        {
            mIsRequestToServer = true;
            Client.instance.RequestBingoData();
        }
        else
        {
            ShowBingoDialog();
        }
    }

	public void OnBtnClickExternal()
	{
		OnBtnClick ();
	}

    #region Server

    public void OnPacketRspUserBingoData(HttpResponseCode httpCode, Result resCode, RspUserBingoData rsp)
    {
        // Opens only for an OK response to this notice's own request.
        if (Check.IsRspOk(httpCode, resCode) &&
            mIsRequestToServer)
        {
            if (rsp.user_bingo_data.is_bingo_change)
            {
                ShowBingoDialog(true);
            }
            else
            {
                ShowBingoDialog();
            }
        }

        // Cleared even on failure so a later unrelated response cannot open the dialog.
        mIsRequestToServer = false;
    }

    #endregion
}
