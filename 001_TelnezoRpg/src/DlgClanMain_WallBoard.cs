/// <summary>
/// The clan's wall board of members' posts. Opened from the clan's screens; its content is the prefab's.
/// </summary>
public class DlgClanMain_WallBoard : Dialog
{
    public static string Path = "UI/Clan/Main/DlgClanMain_WallBoard";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }
}
