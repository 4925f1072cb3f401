/*
 * Lazily created singleton that stores festival data pushed in through its setters: the current
 * festival message, the user's festival record, a list of seasons, wish messages and a reward
 * flag. Getters derive state from that data and server time. CurSeasonData picks the running
 * season, CurSeasonRawData looks up its table row in GameDataManager, and Type gives its phase.
 * IsSEFMonster and IsAvailableBonusBox build on those. Nothing is cached, so each read reflects
 * the clock at that moment.
 */
using Protocol;
using System.Collections.Generic;
using System;
using TelnezoRpg;

public class SEFManager
{
    private static SEFManager mInstance;
    private MsgSuperEvolutionFestival mSuperEvolutionFestival;
    private MsgUserSuperEvolutionFestival mUserSuperEvolutionFestival;
    /// <summary>
    /// Filled only by SetSuperEvolutionFestivals and searched by CurSeasonData.
    /// </summary>
    private List<MsgSuperEvolutionFestival> mSuperEvolutionFestivals = new List<MsgSuperEvolutionFestival>();
    private List<MsgCaptureFestivalEventMessage> mSuperEvolutionFestivalWishMessages = new List<MsgCaptureFestivalEventMessage>();
    private bool mAbleReciveReward; //전설의 몬스터 몽몽볼 수령 가능 여부

    public SEFManager()
    {
    }

    public static SEFManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new SEFManager();
            }

            return mInstance;
        }
    }

    /// <summary>
    /// 진화의 흐름 기간과 진화이벤트 호까이를 획득
    /// </summary>
    public MsgSuperEvolutionFestival SuperEvolutionFestival
    {
        get
        {
            return mSuperEvolutionFestival;
        }        
    }

    /// <summary>
    /// 진화의 흐름 기간과 진화이벤트 호까이를 획득
    /// </summary>
    public MsgUserSuperEvolutionFestival UserSuperEvolutionFestival
    {
        get
        {
            return mUserSuperEvolutionFestival;
        }
    }

    /// <summary>
    /// 현재 진화의 흐름 시즌 데이터
    /// </summary>
	public MsgSuperEvolutionFestival CurSeasonData
	{
		get
		{
			MsgSuperEvolutionFestival ret = null;
            ulong servertime = (ulong)GameTime.ServerUtcNow;

			// Returns the first season in list order whose eve_date to end_date range, both ends
			// inclusive, contains server time. Returns null if none matches or the list is empty.
			for (int i = 0; i < mSuperEvolutionFestivals.Count; ++i)
			{
				if (mSuperEvolutionFestivals[i].eve_date <= servertime && servertime <= mSuperEvolutionFestivals[i].end_date)
				{
					ret = mSuperEvolutionFestivals[i];
					break;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// 현재 진화의 흐름 시즌 데이터
    /// </summary>
    public MsgSuperEvolutionFestivalRawData CurSeasonRawData
    {
        get
        {
            MsgSuperEvolutionFestivalRawData ret = null;
            MsgSuperEvolutionFestival sefd = CurSeasonData;
            if (sefd == null)
                return ret;

            GameDataManager gdm = GameDataManager.instance;
            // Null when no season is running; otherwise whatever GameDataManager returns for the
            // festival_uid.
            ret = gdm.GetSEFRawData(sefd.festival_uid);
            return ret;
        }
    }

    /// <summary>
    /// 현재 진화의 흐름 시즌 스테이터스
    /// </summary>
    public SuperEvolutionFestivalType Type
    {
        get
        {
            SuperEvolutionFestivalType ret = SuperEvolutionFestivalType.None;
            // Each CurSeasonData access rescans the list. At exactly festival_start_date the Event
            // branch wins because it is tested first. For example, with eve 100, start 200 and end
            // 300, now 200 gives Event, 250 gives Happening and 301 gives None.
            if (CurSeasonData == null) //기간중이 아님
                ret = SuperEvolutionFestivalType.None;
            else if ((long)CurSeasonData.eve_date <= GameTime.ServerUtcNow && GameTime.ServerUtcNow <= (long)CurSeasonData.festival_start_date) //개최 기간
                ret = SuperEvolutionFestivalType.Event;
            else if ((long)CurSeasonData.festival_start_date <= GameTime.ServerUtcNow && GameTime.ServerUtcNow <= (long)CurSeasonData.end_date) //개최 중
                ret = SuperEvolutionFestivalType.Happening;

            return ret;
        }
    }

    public List<MsgCaptureFestivalEventMessage> SuperEvolutionFestivalWishMessages
    {
        get
        {
            // Returns the live list, so callers see later replacements and can change it.
            return mSuperEvolutionFestivalWishMessages;
        }
    }

    /// <summary>
    /// 전설의 몬스터 몽몽볼 수령 가능 여부
    /// </summary>
    public bool AbleReciveReward
    {
        get
        {
            return mAbleReciveReward;
        }
    }

    public void SetSuperEvolutionFestival(MsgSuperEvolutionFestival sef)
    {
		mSuperEvolutionFestival = sef;
    }

    public void SetUserSuperEvolutionFestival(MsgUserSuperEvolutionFestival usef)
    {
        mUserSuperEvolutionFestival = usef;
    }

    public void SetSuperEvolutionFestivals(List<MsgSuperEvolutionFestival> sefs)
    {
        // Clearing first means a null argument empties the season list.
        mSuperEvolutionFestivals.Clear();

        if (sefs == null)
            return;

        mSuperEvolutionFestivals.AddRange(sefs);
    }

    public void SetSuperEvolutionFestivalEventMessages(List<MsgCaptureFestivalEventMessage> list)
    {
        // Unlike the season setter, null or empty input keeps the previous messages.
        if (list == null || list.Count == 0)
            return;

        mSuperEvolutionFestivalWishMessages.Clear();
        mSuperEvolutionFestivalWishMessages.AddRange(list);
    }

    public void SetAbleReciveReward(bool b)
    {
        mAbleReciveReward = b;
    }

    public bool IsSEFMonster(uint monster_uid)
    {
        MsgSuperEvolutionFestivalRawData sefRaw = CurSeasonRawData;
        if (sefRaw == null)
            return false;

        // Outside a running season, no monster counts.
        return (monster_uid == sefRaw.first_monster_uid || monster_uid == sefRaw.second_monster_uid);
    }

    public bool IsAvailableBonusBox
    {
        get
        {
            if (instance.mUserSuperEvolutionFestival == null)
                return false;

            if (instance.Type != SuperEvolutionFestivalType.Happening)
                return false;

            DateTime sd = GameTime.DTServerNow;

            // Today's bonus reset moment on the server date, at the hour, minute and second from
            // SEFBonusBoxTime.
            DateTime cbt = new DateTime(
                sd.Year,
                sd.Month,
                sd.Day,
                (int)GameDataManager.instance.SEFBonusBoxTime.h,
                (int)GameDataManager.instance.SEFBonusBoxTime.m,
                (int)GameDataManager.instance.SEFBonusBoxTime.s);

            DateTime ceft = sd;
            DateTime csft = sd;
            // Picks the daily window that holds now. Before the reset it runs from yesterday's
            // reset to today's; otherwise it runs from today's reset to tomorrow's. For example, a
            // 05:00 reset with now at 03:00 on day D gives D-1 05:00 up to D 05:00.
            if (sd < cbt)
            {
                csft = cbt;
                ceft = csft.AddDays(-1);
            }
            else
            {
                ceft = cbt;
                csft = ceft.AddDays(1);
            }

            long bontime = (long)instance.mUserSuperEvolutionFestival.bonus_server_date;
            DateTime bondatetime = GameTime.GetDateTimeFromUnixTime(bontime);

            // Available only when the last bonus date lies outside the current window, which
            // allows one box per window.
            return !(ceft <= bondatetime && bondatetime < csft);
        }
    }
}
