/// <summary>
/// The clan's daily login bonus. Opened from the clan's screens; its content is the prefab's.
/// </summary>
public class DlgClan_LoginBonus : Dialog
{
    public static string Path = "UI/Clan/Main/DlgClan_LoginBonus";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }
}
