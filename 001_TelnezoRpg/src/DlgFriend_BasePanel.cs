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
