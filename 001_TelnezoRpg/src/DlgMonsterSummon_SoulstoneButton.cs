/// <summary>
/// Main summon-menu button for soulstone summons. Init hides the inherited monster item. Refresh
/// shows a badge with the user data manager's soulstone summon badge text unless that text is empty
/// or "0". A click runs the base click handling, then opens the soulstone summon popup. The other
/// overrides only call the base class.
/// </summary>
public class DlgMonsterSummon_SoulstoneButton : DlgMonsterSummon_MainButton
{
	//=========================================================================

	protected override void Init()
	{
		base.Init ();

		NGUITools.SetActive(mMonsterItem.gameObject, false);
	}

	public override void SetData()
	{
		base.SetData ();
	}

	public override void Refresh()
	{
		base.Refresh ();

		string strBadge = TelnezoRpg.UserDataManager.instance.GetSummonBySoulStoneBadgeText();

		if (!string.IsNullOrEmpty(strBadge) && strBadge != "0")
		{
			mTextBadge.Show();
			mTextBadge.SetData(TelnezoRpg.UserDataManager.instance.GetSummonBySoulStoneBadgeText());
		}
		else
		{
			mTextBadge.Hide();
		}
	}

	// MonoBehaviour
	protected override void OnDestroy()
	{
		base.OnDestroy ();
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

		DlgMonsterSummon_SoulStonePopup popup = Dialog.Create<DlgMonsterSummon_SoulStonePopup>();
	}
}
