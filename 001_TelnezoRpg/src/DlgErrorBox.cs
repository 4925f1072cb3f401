/// <summary>
/// Message box for errors (e.g. a failed download) whose two buttons are titled by the caller,
/// such as "retry" and "exit"; it answers like DlgMessageBox.
/// </summary>
public class DlgErrorBox : DlgMessageBox
{
    public static new string Path = "UI/Common/DlgErrorBox";

    public static DlgErrorBox Create(string msg, string title, string okTitle, string cancelTitle, MsgBoxType bt)
    {
        DlgErrorBox box = Create<DlgErrorBox>();
        box.SetMessage(msg);
        box.SetSubMessage(string.Empty);
        box.SetTitle(title);
        box.SetMsgBoxType(bt);
        box.setOkButtonTitle(okTitle);
        box.setCancelButtonTitle(cancelTitle);
        return box;
    }
}
