using Clover;
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The received-requests tab of DlgFriend: each request accepted (the user becomes a friend) or rejected.
/// </summary>
public class DlgFriend_RequestsPanel : DlgFriend_BasePanel
{
	private List<MsgFriend> prevFriendRequests;

	protected override void Start()
	{
		base.Start();
		Refresh();
	}

	public override void Refresh( bool force = false )
	{
		this.prevFriendRequests = UserDataManager.instance.GetFriendRequests();
		ReloadList( this.prevFriendRequests, DlgFriend_FriendsItem.ItemType.Request, force );
	}

	public void OnPacketRspAcceptMakeFriend( HttpResponseCode httpCode, Result resCode, RspAcceptMakeFriend rsp )
	{
		OnAnswered( httpCode, resCode );
	}

	public void OnPacketRspRejectMakeFriend( HttpResponseCode httpCode, Result resCode, RspRejectMakeFriend rsp )
	{
		OnAnswered( httpCode, resCode );
	}

	// The user's data no longer holds the answered request: it leaves the list and the badge.
	private void OnAnswered( HttpResponseCode httpCode, Result resCode )
	{
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			Refresh();
			this.mParentDlg.SetRequestsBadge();
		}
		else
		{
			ShowFriendsErrorDialog( resCode );
		}
	}
}
