using Clover;
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The recommended-friends tab of DlgFriend: the users that the server recommends, asked for each time
/// the tab is opened, each asked to be a friend (the request then waits in the sent tab).
/// </summary>
public class DlgFriend_RecommendedPanel : DlgFriend_BasePanel
{
	private List<MsgFriend> prevRecommendedFriends;

	protected override void Start()
	{
		base.Start();
		Refresh();
	}

	public override void Refresh( bool force = false )
	{
		if( force )
		{
			Client.instance.RequestRecommendedFriends();
		}
		this.prevRecommendedFriends = new List<MsgFriend>( UserDataManager.instance.GetRecommendedFriends() );
		ReloadList( this.prevRecommendedFriends, DlgFriend_FriendsItem.ItemType.Recommended, force );
	}

	public void OnPacketRspRecommendedFriends( HttpResponseCode httpCode, Result resCode, RspRecommendedFriends rsp )
	{
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			Refresh();
		}
		else
		{
			Utils.ShowCommonErrorDialog( resCode );
		}
	}

	public void OnPacketRspMakeFriend( HttpResponseCode httpCode, Result resCode, RspMakeFriend rsp )
	{
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			// The user's data holds the request among the sent ones now.
			Refresh();
		}
		else
		{
			ShowFriendsErrorDialog( resCode );
		}
	}
}
