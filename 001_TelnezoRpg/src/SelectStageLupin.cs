/*
 * Button for the current Lupin dungeon season that shows the time left and calls mDeleLupinBtn
 * when clicked during the season. It moves up by SERVER_EVENT_HEIGHT while the sibling
 * ServerEvent_Global_Stage banner is active. It hides itself when there is no season or the season
 * has closed.
 */
using UnityEngine;
using System;
using Protocol;
using TelnezoRpg;

public class SelectStageLupin : MonoBehaviour
{
	public delegate void DeleLupinBtn();

	const int SERVER_EVENT_HEIGHT = 178;

	UILabel mLblExpire;
	MsgLupinDungeonSeason mLupinDungeonSeason;
	GameObject mGoServerEvent;

	/// <summary>
	/// Set by the owner; OnBtnClick calls it only between open_date and close_date.
	/// </summary>
	public DeleLupinBtn mDeleLupinBtn;

	bool mIsPrevActive = false;
	/// <summary>
	/// Starts above the 1-second threshold so the first FixedUpdate already does the layout and
	/// drawing; the value is never reset, so every later FixedUpdate does them too.
	/// </summary>
	float mElapsedTime = 2f;
	/// <summary>
	/// Position taken in Awake; offsets are applied to it rather than added up.
	/// </summary>
	Vector3 mOritinPosition = Vector3.zero;

	void Awake()
	{
		Transform tr = transform; 

		mLblExpire = tr.Find("TxtExpire").GetComponent<UILabel>();
		mGoServerEvent = tr.parent.Find("ServerEvent_Global_Stage").gameObject;

		mLupinDungeonSeason = GameDataManager.instance.GetCurrLupinDungeonSeason();

		mOritinPosition = tr.localPosition;

		this.SetBtnHandlerForSelf("OnBtnClick");

		if (mLupinDungeonSeason == null)
			NGUITools.SetActive(gameObject, false);
	}

	void FixedUpdate()
	{
		mElapsedTime += Time.unscaledDeltaTime;
		if (mElapsedTime > 1f && mLupinDungeonSeason != null)
		{
			// mGoServerEvent is found in Awake and so is never null here; the position is updated
			// whenever the banner's active state differs from the last one seen.
			if (mIsPrevActive != mGoServerEvent.activeSelf)
			{
				if (mGoServerEvent.activeSelf)
				{
					transform.localPosition = mOritinPosition + new Vector3(0f, SERVER_EVENT_HEIGHT, 0f);
				}
				else
				{
					transform.localPosition = mOritinPosition;
				}
			}

			UpdateExpireTime();
			mIsPrevActive = mGoServerEvent.activeSelf;
		}
	}

	void UpdateExpireTime()
	{
		string timeString = string.Empty;

		if (mLblExpire != null)
		{
			// Holds close_date, so the countdown ends when the season closes.
			DateTime openTime = GameTime.GetDateTimeFromUnixTime(mLupinDungeonSeason.close_date);
			DateTime currLocalTime = GameTime.DTUserNow;
			if (openTime >= currLocalTime)
			{
				TimeSpan gap = openTime - currLocalTime;
				// With one or more whole days left only the day count shows, so 1 day 3 h shows as
				// 1 day; with less, hours, minutes and seconds show.
				if (gap.Days > 0)
				{
					timeString = string.Format(StringTable.Get("uid.event.lupin.left.day.short"), gap.Days);
				}
				else
				{
					timeString = string.Format(StringTable.Get("uid.event.lupin.left.time"), gap.Hours, gap.Minutes, gap.Seconds);
				}
			}
			else
			{
				// Once the season has closed, the button hides and the label is blanked.
				NGUITools.SetActive(gameObject, false);
			}

			mLblExpire.text = timeString;
		}
	}

	void OnBtnClick()
	{
		if (mLupinDungeonSeason != null)
		{
			DateTime openTime = GameTime.GetDateTimeFromUnixTime(mLupinDungeonSeason.open_date);
			DateTime closeTime = GameTime.GetDateTimeFromUnixTime(mLupinDungeonSeason.close_date);
			DateTime currLocalTime = GameTime.DTUserNow;

			// The open time is inclusive and the close time is exclusive.
			if (openTime <= currLocalTime && 
				closeTime > currLocalTime)
			{
				mDeleLupinBtn();
			}
		}
	}
}
