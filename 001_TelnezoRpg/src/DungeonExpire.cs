/*
 * Label that counts down to a dungeon's expiry, given by SetData as Unix time. It is redrawn about
 * once a second against the user's current time, and an expired dungeon shows zeros.
 */
using UnityEngine;
using System;
using Protocol;
using TelnezoRpg;

public class DungeonExpire : MonoBehaviour
{
	UILabel mLblExpireTime;

	long mExpireDate;

	/// <summary>
	/// Starts at 1 so that the first frame with elapsed time passes the threshold and draws at
	/// once.
	/// </summary>
	float mElapsedTime = 1f;

	void Awake()
	{
		mLblExpireTime = transform.Find("Txt").GetComponent<UILabel>();
	}

	public void SetData(long expireUTCDate)
	{
		mExpireDate = expireUTCDate;
	}

	void LateUpdate()
	{
		mElapsedTime += Time.unscaledDeltaTime;
		if (mElapsedTime > 1f)
		{
			mElapsedTime = 0f;
			UpdateExpireTime();
		}
	}

	void UpdateExpireTime()
	{
		if (mLblExpireTime != null)
		{
			string timeString = string.Empty;

			DateTime eTime = GameTime.GetDateTimeFromUnixTime(mExpireDate);
			// Without user data the label keeps its previous text.
			if (UserDataManager.instance.User == null)
			{
				return;
			}
			DateTime cTime = GameTime.DTUserNow;

			TimeSpan gap = eTime - cTime;
			if (gap.TotalSeconds > 0)
			{
				// Whole days are folded into the hour count, so 26 h left shows as 26 h.
				timeString = String.Format(StringTable.Get("ustr.time.left"), (int)gap.TotalHours, gap.Minutes, gap.Seconds);
			}
			else
			{
				timeString = String.Format(StringTable.Get("ustr.time.left"), 0, 0, 0);
			}

			mLblExpireTime.text = timeString;
		}
	}
}
