/// <summary>
/// The friends tab of DlgFriend. DlgFriend leaves edit mode each time the tab is opened.
/// </summary>
public class DlgFriend_FriendsPanel : DlgFriend_BasePanel
{
	private bool mEditMode;

	public bool EditMode { get { return mEditMode; } set { mEditMode = value; } }
}
