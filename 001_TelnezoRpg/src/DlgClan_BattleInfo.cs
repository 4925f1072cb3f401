/// <summary>
/// Base of the clan's notices: a close button, and a button that takes the player to the clan
/// (what that does is the notice's own).
/// </summary>
public class DlgClan_BattleInfo : Dialog
{
    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnMyClan", "OnBtnMyClan");
    }

    protected virtual void OnBtnMyClan()
    {
    }
}
