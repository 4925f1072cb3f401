/*
 * Summon-menu button for the star essence hatchery. Init hides the inherited monster item, and
 * Refresh shows or hides the badge using the user's star essence badge text. A click opens the
 * hatchery dialog after the base click handling.
 */
using UnityEngine;

public class DlgMonsterSummon_StarEssenceHatcheryButton : DlgMonsterSummon_MainButton
{
	//=========================================================================

	protected override void Init()
	{
		base.Init ();

		NGUITools.SetActive(mMonsterItem.gameObject, false);
	}

	// MonoBehaviour
	protected override void OnDestroy()
	{
		base.OnDestroy ();
	}

	public override void SetData()
	{
		base.SetData();
	}

	public override void Refresh()
	{
		base.Refresh ();

		string badgeText = TelnezoRpg.UserDataManager.instance.GetSummonByStarEssenceBadgeText();

		// Empty text and "0" both hide the badge, so a zero count shows no badge.
		if (!string.IsNullOrEmpty(badgeText) && badgeText != "0")
		{
			mTextBadge.Show();
			mTextBadge.SetData(badgeText);
		}
		else
		{
			mTextBadge.Hide();
		}

	}

	//-------------------------------------------------------------------------

	protected override void UpdateTimeLeft()
	{
		base.UpdateTimeLeft ();
	}

	//-------------------------------------------------------------------------

	protected override void OnBtnClick()
	{
		base.OnBtnClick ();

		DlgStarEssenceHatchery popup = Dialog.Create<DlgStarEssenceHatchery>();
	}
}
