/// <summary>
/// The clan's lobby of shops and rankings. Opened from the clan's screens; its content is the prefab's,
/// and it refreshes the panel it shows, the clan versus clan ranking.
/// </summary>
public class DlgClanLobby : Dialog
{
    public static string Path = "UI/Clan/Lobby/DlgClanLobby";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        GetDialogChild("Panels/CVCRankPanel").GetComponent<DlgClanLobby_CVCRankPanel>().Refresh();
    }
}
