using Clover;
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The friends tab of DlgFriend: the user's friends, each with a gift and a friend bonus, a gift to
/// all, and in edit mode the breakup of a friend. DlgFriend leaves edit mode each time the tab is opened.
/// </summary>
public class DlgFriend_FriendsPanel : DlgFriend_BasePanel
{
	private bool mEditMode;
	private List<MsgFriend> prevFriends;
	// Gifts and bonuses sent since the tab was opened: their buttons stay hidden until it is opened again.
	private HashSet<ulong> mGiftList = new HashSet<ulong>();
	private HashSet<ulong> mBonusList = new HashSet<ulong>();

	public bool EditMode { get { return mEditMode; } set { mEditMode = value; } }

	void Awake()
	{
		this.SetBtnHandler( "BtnGiftAll", "OnBtnGiftAll" );
		this.SetBtnHandler( "BtnEdit", "OnBtnEdit" );
	}

	protected override void Start()
	{
		base.Start();
		Refresh();
	}

	public override void Refresh( bool force = false )
	{
		this.prevFriends = new List<MsgFriend>( UserDataManager.instance.GetFriends() );
		if( force )
		{
			this.mGiftList.Clear();
			this.mBonusList.Clear();
		}
		ReloadItems( force );
	}

	private void ReloadItems( bool force = false )
	{
		ReloadList( this.prevFriends, DlgFriend_FriendsItem.ItemType.Friend, force, ( DlgFriend_FriendsItem itemScr, MsgFriend friend ) => {
			itemScr.SetBtnGift( !this.mGiftList.Contains( friend.user_id ) );
			itemScr.SetBtnBonus( !this.mBonusList.Contains( friend.user_id ) );
			itemScr.SetBtnBreakup( this.mEditMode );
		} );
	}

	private void OnBtnGiftAll()
	{
		Client.instance.RequestSendGiftToFriends();
	}

	private void OnBtnEdit()
	{
		this.mEditMode = !this.mEditMode;
		ReloadItems();
	}

	public void OnPacketRspSendGiftToFriend( HttpResponseCode httpCode, Result resCode, RspSendGiftToFriend rsp )
	{
		OnSent( httpCode, resCode, () => this.mGiftList.Add( rsp.friend_user_id ) );
	}

	public void OnPacketRspSendGiftToFriends( HttpResponseCode httpCode, Result resCode, RspSendGiftToFriends rsp )
	{
		OnSent( httpCode, resCode, () => this.prevFriends.ForEach( x => this.mGiftList.Add( x.user_id ) ) );
	}

	public void OnPacketRspFriendBonus( HttpResponseCode httpCode, Result resCode, RspFriendBonus rsp )
	{
		OnSent( httpCode, resCode, () => this.mBonusList.Add( rsp.friend_user_id ) );
	}

	// A gift or a bonus sent: mark hides its buttons. DlgFriend shows the answer's counts in the top bar.
	private void OnSent( HttpResponseCode httpCode, Result resCode, System.Action mark )
	{
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			mark();
			ReloadItems();
		}
		else if( resCode == Result.INVALID_PARAM )
		{
			ShowFriendsDataErrorDialog();
		}
	}

	public void OnPacketRspBreakupFriend( HttpResponseCode httpCode, Result resCode, RspBreakupFriend rsp )
	{
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			// The user's data no longer holds that friend.
			Refresh();
		}
		else
		{
			ShowFriendsErrorDialog( resCode );
		}
	}
}
