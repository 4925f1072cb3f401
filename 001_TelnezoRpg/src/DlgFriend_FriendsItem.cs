using System;
using UnityEngine;
using Protocol;
using TelnezoRpg;

/// <summary>
/// One row of a friend list: the friend's name and level, the icon of their representative monster
/// (a touch on it runs the panel's SetOnBtnIcon), and the buttons of its type: a friend's gift, bonus
/// and breakup (the breakup in edit mode), a received request's accept and reject, a sent request's
/// cancel and a recommended user's request.
/// </summary>
public class DlgFriend_FriendsItem : MonoBehaviour
{
	public enum ItemType
	{
		Friend,
		Request,
		SentRequest,
		Recommended,
	}

	private ItemType mItemType;
	private MsgFriend mFriend;
	private Func<DlgFriend_FriendsItem, MsgFriend, bool> mOnBtnIcon;

	public Func<DlgFriend_FriendsItem, MsgFriend, bool> SetOnBtnIcon { set { mOnBtnIcon = value; } }

	void Awake()
	{
		this.SetBtnHandler( "Icon", "OnBtnIcon" );
		this.SetBtnHandler( "BtnRequestCancel", "OnBtnRequestCancel" );
		this.SetBtnHandler( "BtnGift", "OnBtnGift" );
		this.SetBtnHandler( "BtnBonus", "OnBtnBonus" );
		this.SetBtnHandler( "BtnBreakup", "OnBtnBreakup" );
		this.SetBtnHandler( "BtnAccept", "OnBtnAccept" );
		this.SetBtnHandler( "BtnReject", "OnBtnReject" );
		this.SetBtnHandler( "BtnRequest", "OnBtnRequest" );
	}

	public void SetData( ItemType itemType, MsgFriend friend )
	{
		mItemType = itemType;
		mFriend = friend;
		transform.Find( "TxtName" ).GetComponent<UILabel>().text = friend.name;
		transform.Find( "TxtLevel" ).GetComponent<UILabel>().text = StringTable.Get( "ustr.present.level" ) + friend.lev;
		// Each button shows only on the rows of its type; the panel's setters below hide them further.
		SetBtnGift( true );
		SetBtnBonus( true );
		SetBtnBreakup( true );
		ShowBtn( "BtnAccept", true, ItemType.Request );
		ShowBtn( "BtnReject", true, ItemType.Request );
		ShowBtn( "BtnRequest", true, ItemType.Recommended );
		SetBtnRequestCancel( true );
	}

	public void SetBtnRequestCancel( bool show )
	{
		ShowBtn( "BtnRequestCancel", show, ItemType.SentRequest );
	}

	public void SetBtnGift( bool show )
	{
		ShowBtn( "BtnGift", show, ItemType.Friend );
	}

	public void SetBtnBonus( bool show )
	{
		ShowBtn( "BtnBonus", show, ItemType.Friend );
	}

	public void SetBtnBreakup( bool show )
	{
		ShowBtn( "BtnBreakup", show, ItemType.Friend );
	}

	private void ShowBtn( string path, bool show, ItemType itemType )
	{
		NGUITools.SetActive( transform.Find( path ).gameObject, show && mItemType == itemType );
	}

	private void OnBtnIcon()
	{
		if( mOnBtnIcon != null )
		{
			mOnBtnIcon( this, mFriend );
		}
	}

	private void OnBtnRequestCancel()
	{
		Client.instance.RequestCancelMakeFriend( mFriend.user_id );
	}

	private void OnBtnGift()
	{
		Client.instance.RequestSendGiftToFriend( mFriend.user_id );
	}

	private void OnBtnBonus()
	{
		Client.instance.RequestFriendBonus( mFriend.user_id );
	}

	private void OnBtnBreakup()
	{
		Client.instance.RequestBreakupFriend( mFriend.user_id );
	}

	private void OnBtnAccept()
	{
		Client.instance.RequestAcceptMakeFriend( mFriend.user_id );
	}

	private void OnBtnReject()
	{
		Client.instance.RequestRejectMakeFriend( mFriend.user_id );
	}

	private void OnBtnRequest()
	{
		Client.instance.RequestMakeFriend( mFriend.user_id );
	}
}
