using System.Collections.Generic;
using UnityEngine;
using Clover;
using Protocol;
using TelnezoRpg;

/// <summary>
/// This is the base for the four tab panels. DlgFriend sets ParentDlg before calling Show or
/// Refresh.
/// </summary>
public class DlgFriend_BasePanel : MonoBehaviour
{
	//===========================================================
	//<Field>
	//===========================================================
	protected DlgFriend mParentDlg;
	

	//===========================================================
	//<Property>
	//===========================================================
	public DlgFriend ParentDlg 
	{
		get 
		{ 
			return mParentDlg; 
		}
		set 
		{ 
			mParentDlg = value; 
		}
	}
	
	//===========================================================
	//<Method>
	//===========================================================
	public void Show( bool b ){ NGUITools.SetActive( this.gameObject, b ); }
	/// <summary>
	/// This is empty and virtual so that subclasses can override it.
	/// </summary>
	protected virtual void Start() {}

	void OnEnable()
	{
		// Packet handling is tied to the panel being active. Only the visible panel receives
		// friend packets, and hiding a panel stops its delivery.
		Client.instance.RegisterPacketHandler( this , PacketId.FRIEND_BASE );
	}
	void OnDisable()
	{
		Client.instance.UnregisterPacketHandler( this );
	}
	
	protected virtual void OnDestroy() {}
	/// <summary>
	/// The base version does nothing. Subclasses decide how force changes their redraw.
	/// </summary>
	public virtual void Refresh( bool force = false ){}
	
	//======================================
	// 一覧の再表示
	//======================================
	/// <summary>
	/// Lists the friends in the rows of List/ScrollView, by last login, each as itemType, then binds
	/// the row's buttons (bind, if given); a touch on a row's icon shows the friend's monster. Only a
	/// forced reload scrolls back to the start, and the empty-list message TxtMsg shows when nobody is
	/// listed.
	/// </summary>
	protected void ReloadList( List<MsgFriend> friends, DlgFriend_FriendsItem.ItemType itemType, bool force, System.Action<DlgFriend_FriendsItem, MsgFriend> bind = null )
	{
		friends.Sort( Utils.CompareFriendByLastLogin );
		UIInfiniteTableView inftview = transform.Find( "List/ScrollView" ).GetComponent<UIInfiniteTableView>();
		inftview.InitOrRefresh( friends.Count, ( UIInfiniteTableCellItem item, int index ) => {
			if( index < friends.Count )
			{
				DlgFriend_FriendsItem itemScr = item.Target.GetComponent<DlgFriend_FriendsItem>();
				itemScr.SetData( itemType, friends[index] );
				itemScr.SetOnBtnIcon = ( DlgFriend_FriendsItem selectedItem, MsgFriend friend ) => {
					mParentDlg.ShowFriendUserMonster( friend );
					return true;
				};
				if( bind != null ) bind( itemScr, friends[index] );
			}
		}, null );
		if( force )
		{
			inftview.ResetPosition();
		}
		NGUITools.SetActive( transform.Find( "TxtMsg" ).gameObject, friends.Count == 0 );
	}

	//======================================
	// 申請の答えのエラー表示
	//======================================
	protected void ShowFriendsErrorDialog( Result resCode )
	{
		if( resCode == Result.INVALID_PARAM )
		{
			ShowFriendsDataErrorDialog();
		}
		else
		{
			Utils.ShowCommonErrorDialog( resCode );
		}
	}

	//======================================
	// フレンドデータエラーダイアログ表示
	//======================================
	protected void ShowFriendsDataErrorDialog()
	{
		//最新データリクエスト
		Client.instance.RequestGetFriends();
				
		//ダイアログ表示
		DlgMessageBox dlg = DlgMessageBox.Create( StringTable.Get( "ustr.err.friend.data.invalid" ) , DlgMessageBox.MsgBoxType.Confirm );
	}
	
}
