/*
 * Lobby button for the egg hatchery summon. It shows no monster, draws a badge from the egg badge
 * text, and opens the hatchery popup when clicked.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgMonsterSummon_HatcheryButton : DlgMonsterSummon_MainButton
{
    protected override void Init()
    {
        base.Init();
        // The hatchery button never shows a monster portrait.
        NGUITools.SetActive(mMonsterItem.gameObject, false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void SetData()
    {
        base.SetData();
    }

    public override void Refresh()
    {
        base.Refresh();

        var badge = UserDataManager.instance.GetSummonByEggBadgeText();
        // The badge is hidden for a null or empty text and also for "0".
        if (!string.IsNullOrEmpty(badge) && badge != "0")
        {
            mTextBadge.Show();
            mTextBadge.SetData(badge);
        }
        else
            mTextBadge.Hide();
    }

    protected override void UpdateTimeLeft()
    {
        base.UpdateTimeLeft();
    }

    protected override void OnBtnClick()
    {
        base.OnBtnClick();

        var dlg = Dialog.Create<DlgMonsterSummon_HatcheryPopup>();
    }
}
