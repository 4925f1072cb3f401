using System;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The clan's main screen. Its screens ask it whether the clan is banned before they open what a
/// banned clan may not use, and name the badges to refresh.
/// </summary>
public class DlgClanMain : Dialog
{
    public static string Path = "UI/Clan/Main/DlgClanMain";

    [Flags]
    public enum BadgeRefresh
    {
        Shop = 1 << 0,
        Manage = 1 << 1,
        WallBoard = 1 << 2,
        All = Shop | Manage | WallBoard,
    }

    /// <summary>True when the server has banned the player's clan; the player is told so in a message box, or a toast.</summary>
    public static bool CheckClanBanned(bool showMessageBox = true)
    {
        MsgClan clan = UserDataManager.instance.Clan;
        if (clan == null || !clan.is_banned)
        {
            return false;
        }
        if (showMessageBox)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.clan.banned"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else
        {
            Toast.Show(StringTable.Get("ustr.clan.banned"));
        }
        return true;
    }
}
