/*
 * Shows the daily attendance reward popup. OnDialogInit collects the item slots under List and
 * locks the close button. SetInfo stores the season, attendance count and popup type, and looks up
 * the season. OnDialogShow then fills in the title, the reward table, which slots are visible and
 * the reset countdown. Subclasses replace only RefreshTitle and RefreshDailyBonusData, so SetInfo
 * must run before the dialog is shown; otherwise the season stays null and no rewards appear.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using TelnezoRpg;

/// <summary>
/// 일일 보너스 : 양식은 동일하고 제목과 보상 리스트가 다를 때 상속받아서 정보 교체 용도로 만든 클래스
/// </summary>
public class DlgDailyBonus : Dialog
{
	public static string Path = "UI/Lobby/DailyBonus/DlgDailyBonus";

	protected uint 			mDailyBonusSeasonUid;		// 일일보너스 season
	protected int 			mDailyBonusCnt;				// 출석 횟수
	protected Protocol.MsgDailyBonus 		mBonusData;
	protected Protocol.MsgDailyBonusSeason mDailyBonusSeason;
	protected Protocol.MsgDailyBonus.MsgDailyBonusType mBonusType = Protocol.MsgDailyBonus.MsgDailyBonusType.NORMAL;

	protected UIWidget 		mWdgBg;
	protected UILabel 		mLbTitle;
	protected UIButton 		mBtnClose;

	private List<DlgDailyBonusItem> mDlgDailyBonusItems = new List<DlgDailyBonusItem>();

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");

		// component setting
		mWdgBg 			= GetDialogChild("Bg").GetComponent<UIWidget>();
		mLbTitle 		= GetDialogChild("Bg/TitleBg/Txt").GetComponent<UILabel>();
		mBtnClose 		= GetDialogChild("BtnClose").GetComponent<UIButton>();
		// Stays locked until EnableBtnClose runs, and OnBtnClose ignores presses while it is
		// locked.
		mBtnClose.isTouchEnabled = false;

		// am 보너스 리스트 초기화
		mDlgDailyBonusItems.Clear();
		Transform trList = GetDialogChild("List");
		// Slots are kept in child order under List, and OnDialogShow hands out rewards in that
		// same order.
		foreach (Transform childTr in trList)
		{
			DlgDailyBonusItem item = childTr.GetComponent<DlgDailyBonusItem>();
			if (item != null)
			{
				mDlgDailyBonusItems.Add(item);
			}
		}
	}

	protected override void OnBtnClose()
	{
		if (mBtnClose != null && mBtnClose.isTouchEnabled)
		{
			base.OnBtnClose();
		}
	}

	// 호출되자마자 UI관련한거 세팅해주자
	// 출석횟수, POPUP종류
	public virtual void SetInfo(uint seasonUid, int cnt, Protocol.MsgDailyBonus.MsgDailyBonusType bonusType)
	{
		mDailyBonusSeasonUid = seasonUid;
		mDailyBonusCnt = cnt;
		mBonusType = bonusType;
		mDailyBonusSeason = GameDataManager.instance.GetDailyBonusSeason(mDailyBonusSeasonUid);
	}

	protected override void OnDialogShow()
	{
		base.OnDialogShow();

		// 1초뒤에 닫기버튼 활성화
		Invoke("EnableBtnClose", 1.0f);

		RefreshTitle();
		RefreshDailyBonusData();
		RefreshUI();
		if (null == mBonusData)
		{
			return;
		}
		else if (0 == mDlgDailyBonusItems.Count)
		{
			return;
		}

		int cnt = 0;
		foreach (DlgDailyBonusItem item in mDlgDailyBonusItems)
		{
			// RefreshUI has already hidden every slot past the reward count, so stopping at the
			// first hidden slot keeps cnt inside bonus_items.
			if(!item.gameObject.activeSelf)
			{
				break;
			}
			Protocol.MsgDailyBonus.MsgDailyBonusItem bonusItem = mBonusData.bonus_items[cnt];
			item.SetBonusItem(bonusItem, mDailyBonusCnt);
			cnt++;
		}

		Transform trReset = GetDialogChild("Bg/ResetBg/Txt");
		if( trReset != null )
		{
			UILabel trResetTitle = trReset.GetComponent<UILabel>();
			string title = "?";

			Protocol.MsgDailyBonusSeason nextSeason
				= GameDataManager.instance.GetNextDailyBonusSeason(mDailyBonusSeason, 1);
			if( nextSeason == null )
			{
				trResetTitle.text = title;
			}
			else
			{
				System.DateTime currDateTime = GameTime.GetDateTimeFromUnixTime( GameTime.ServerNow );
				// The season value is expected to be year and month digits, so appending "01"
				// gives the first day of the next season's month for the yyyyMMdd parse.
				string nextSeasonBeginDateTimeString = nextSeason.season + "01";
				System.DateTime nextSeasonBeginDateTime = System.DateTime.ParseExact(nextSeasonBeginDateTimeString, "yyyyMMdd", CultureInfo.InvariantCulture);
				System.TimeSpan timeSpan = nextSeasonBeginDateTime - currDateTime;

	            // Days drops any partial day and one is added, so 2 days 5 hours left shows as 3.
	            title = string.Format(StringTable.Get("ustr.dlg.attendance.event.reset.time.left"), (timeSpan.Days + 1).ToString());
				trResetTitle.text = title;
			}
		}
	}

	/// <summary>
	/// 타이틀
	/// </summary>
	protected virtual void RefreshTitle()
	{
		mLbTitle.text = StringTable.Get("ustr.dlg.attendance.title");
	}

	/// <summary>
	/// 보상 데이터
	/// </summary>
	protected virtual void RefreshDailyBonusData()
	{
		// If no season was found, mBonusData keeps its previous value.
		if(null != mDailyBonusSeason)
			mBonusData = GameDataManager.instance.GetDailyBonus(mDailyBonusSeason.normal_table);
	}

	// UI 갱신
	private void RefreshUI()
	{
		// Without reward data, slot visibility and background height stay as they were.
		if (null == mBonusData)
		{
			return;
		}

		// 아이템 추가
		int cnt = 0;
		// Slots past the reward count are hidden. For NORMAL popups the background then grows by
		// 130 for each full row of 7: 6 rewards keep 194, 7 give 324 and 14 give 454.
		foreach (DlgDailyBonusItem item in mDlgDailyBonusItems)
		{
			NGUITools.SetActive(item.gameObject, (cnt < mBonusData.bonus_items.Count));
			cnt++;
		}

		// 일반적인 보상의 경우에만 높이를 변경
		if (mBonusType == Protocol.MsgDailyBonus.MsgDailyBonusType.NORMAL)
		{
			// 130씩 계산해서 Y 키워준다.
			mWdgBg.height = 194 + ((mBonusData.bonus_items.Count / 7) * 130);
		}


	}

	// 일일출석체크 닫기가 너무 빠름 하여 1초뒤 닫기 되도록 함
	void EnableBtnClose()
	{
		// Runs from the Invoke in OnDialogShow, one second after each show.
		mBtnClose.isTouchEnabled = true;
	}
}
