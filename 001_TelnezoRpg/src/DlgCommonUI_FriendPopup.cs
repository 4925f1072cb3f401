using Protocol;

/// <summary>
/// A found player's card (name), opened from a friend search or a chat name.
/// </summary>
public class DlgCommonUI_FriendPopup : Dialog
{
	public enum ItemType
	{
		Friend,
		Chat,
	}

	public static string Path = "UI/Common/DlgCommonUI_FriendPopup";

	private ItemType mItemType;
	private MsgFriend mFriend;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler( "BtnClose", "OnBtnClose" );
	}

	public void SetData( ItemType itemType, MsgFriend friend )
	{
		mItemType = itemType;
		mFriend = friend;
		GetDialogChild( "Main/TxtName" ).GetComponent<UILabel>().text = friend != null ? friend.name : string.Empty;
	}
}
