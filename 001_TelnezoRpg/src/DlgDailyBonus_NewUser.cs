/*
 * Reuses the attendance popup with the new-user title and the rewards from the season's
 * newuser_table; layout and close delay come from DlgDailyBonus.
 */
using UnityEngine;
using TelnezoRpg;

/// <summary>
/// Daily bonus new user. (2박3일 보상)
/// </summary>
public class DlgDailyBonus_NewUser : DlgDailyBonus
{
	public static new string Path = "UI/Lobby/DailyBonus/DlgDailyBonus_NewUser";

	protected override void RefreshTitle()
	{
		mLbTitle.text = StringTable.Get("ustr.dlg.attendance.newbie.title");
	}

	protected override void RefreshDailyBonusData()
	{
		if(null != mDailyBonusSeason)
			mBonusData = GameDataManager.instance.GetDailyBonus(mDailyBonusSeason.newuser_table);
	}

}
