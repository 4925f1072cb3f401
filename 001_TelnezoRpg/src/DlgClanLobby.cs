/// <summary>
/// The clan's lobby of shops and rankings. Opened from the clan's screens; its content is the prefab's.
/// </summary>
public class DlgClanLobby : Dialog
{
    public static string Path = "UI/Clan/Lobby/DlgClanLobby";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }
}
