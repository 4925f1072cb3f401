/// <summary>
/// The received-requests tab of DlgFriend.
/// </summary>
public class DlgFriend_RequestsPanel : DlgFriend_BasePanel
{
}
