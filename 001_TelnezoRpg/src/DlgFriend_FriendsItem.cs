using System;
using UnityEngine;
using Protocol;
using TelnezoRpg;

/// <summary>
/// One row of a friend list: the friend's name and level, the icon of their representative monster
/// (a touch on it runs the panel's SetOnBtnIcon), and the request-cancel button of a sent request.
/// </summary>
public class DlgFriend_FriendsItem : MonoBehaviour
{
	public enum ItemType
	{
		Friend,
		SentRequest,
	}

	private ItemType mItemType;
	private MsgFriend mFriend;
	private Func<DlgFriend_FriendsItem, MsgFriend, bool> mOnBtnIcon;

	public Func<DlgFriend_FriendsItem, MsgFriend, bool> SetOnBtnIcon { set { mOnBtnIcon = value; } }

	void Awake()
	{
		this.SetBtnHandler( "Icon", "OnBtnIcon" );
		this.SetBtnHandler( "BtnRequestCancel", "OnBtnRequestCancel" );
	}

	public void SetData( ItemType itemType, MsgFriend friend )
	{
		mItemType = itemType;
		mFriend = friend;
		transform.Find( "TxtName" ).GetComponent<UILabel>().text = friend.name;
	}

	public void SetBtnRequestCancel( bool show )
	{
		NGUITools.SetActive( transform.Find( "BtnRequestCancel" ).gameObject, show && mItemType == ItemType.SentRequest );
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
}
