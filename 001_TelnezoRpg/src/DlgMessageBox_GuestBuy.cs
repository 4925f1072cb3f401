using TelnezoRpg;

/// <summary>
/// Message box offered to a guest before a purchase: Ok buys as guest, the second button
/// (DlgMsgNo) switches account, BtnClose cancels.
/// </summary>
public class DlgMessageBox_GuestBuy : DlgMessageBox
{
    public static new string Path = "UI/Common/DlgMessageBox_GuestBuy";

    public static DlgMessageBox Create(string msg, string subMsg, string title = "")
    {
        DlgMessageBox_GuestBuy box = Create<DlgMessageBox_GuestBuy>();
        box.SetMessage(msg);
        box.SetSubMessage(subMsg);
        box.SetTitle(title);
        box.SetMsgBoxType(MsgBoxType.GuestBuy);
        return box;
    }
}
