/*
 * Reuses the attendance popup with the comeback title and the rewards from the season's
 * return_table; slot layout and the close delay come from DlgDailyBonus.
 */
using UnityEngine;
using TelnezoRpg;

/// <summary>
/// Daily bonus return user. (2주간안올경우 보상)
/// </summary>
public class DlgDailyBonus_ReturnUser : DlgDailyBonus
{
	public static new string Path = "UI/Lobby/DailyBonus/DlgDailyBonus_ReturnUser";

	protected override void RefreshTitle()
	{
		mLbTitle.text = StringTable.Get("ustr.dlg.attendance.combeback.title");
	}

	protected override void RefreshDailyBonusData()
	{
		if (null != mDailyBonusSeason)
			mBonusData = GameDataManager.instance.GetDailyBonus(mDailyBonusSeason.return_table);
	}

}
