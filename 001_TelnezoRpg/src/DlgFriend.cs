/*
 * Runs the friend dialog. It has four tabbed list panels, an ID search box and the handlers for
 * the server's friend responses. OnDialogInit binds the buttons and input events, then InitDic
 * fills two dictionaries that map each PanelType to its panel and its tab button. These must be
 * filled before OnDialogShow calls SelectPanel, which indexes them to swap the visible panel,
 * refresh it and update the tab highlight and badges. Search and monster-info requests go out
 * through Client, and their responses come back to the OnPacketRsp methods, which open popups,
 * show toasts or refresh the top bar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Clover;
using Protocol;
using TelnezoRpg;

//---------------------------------------------------------------------------------------------------------------
// ・フレンド検索
//---------------------------------------------------------------------------------------------------------------
public class DlgFriend : Dialog
{
	//===========================================================
	//<EnumType>
	//===========================================================
	public enum PanelType
	{
		/// <summary>
		/// None has no entry in either dictionary, so passing it to SelectPanel would make the
		/// dictionary lookup throw.
		/// </summary>
		None,
		Friends,
		RecommendedFriends,
		FriendRequests,
		SentRequests,
	}

	//===========================================================
	//<Field>
	//===========================================================
	public static string Path = "UI/Lobby/Friend/DlgFriend";

	/// <summary>
	/// Panel currently shown; null until the first SelectPanel, which is why OnPacketRspGetFriends
	/// checks it before refreshing.
	/// </summary>
	private DlgFriend_BasePanel mPanel;

	//タブ関係
	private PanelType mSelectedPanelType = PanelType.Friends;
	/// <summary>
	/// Filled once by InitDic with the four real panel types; SelectPanel reads it by key, so each
	/// selectable type needs an entry here.
	/// </summary>
	private Dictionary<PanelType, DlgFriend_BasePanel> mDicPanel = new Dictionary<PanelType, DlgFriend_BasePanel>();
	/// <summary>
	/// Holds the same four keys as mDicPanel; SetTabSelected walks every entry to highlight one
	/// tab.
	/// </summary>
	private Dictionary<PanelType, Common_Button_Tab> mDicTab = new Dictionary<PanelType, Common_Button_Tab>();


	//----------------------
	// Top
	//----------------------
	private PanelTopControl mPanelTopControl;
	
	//----------------------
	// Main
	//----------------------
	//フレンドサーチ
	private UIInput mInputSearchFriend;
	/// <summary>
	/// Set on every text change and cleared once a search request is sent, so pressing Return again
	/// on unchanged text does not resend the same query.
	/// </summary>
	private bool mIsModifySearchFriend;
	
	//===========================================================
	//<Property>
	//===========================================================
	public PanelType SelectedPanel { get { return mSelectedPanelType; } }

	//===========================================================
	//<Method>
	//===========================================================
	protected override void OnDialogInit()
	{
		//----------------------
		// Top
		//----------------------
		SetDialogBtnHandler( "Top/BtnClose", "OnBtnClose" );
		
		//----------------------
		// Tab
		//----------------------
		SetDialogBtnHandler( "Main/Btns/BtnFriends", "OnBtnFriends" );
		SetDialogBtnHandler( "Main/Btns/BtnRequests", "OnBtnRequests" );
		SetDialogBtnHandler( "Main/Btns/BtnSent", "OnBtnSent" );
		SetDialogBtnHandler( "Main/Btns/BtnRecommended", "OnBtnRecommended" );
		
		//----------------------
		// Main
		//----------------------
		//フレンド検索
		SetDialogBtnHandler( "Main/SearchFriend/BtnSearch", "OnFriendSearchSubmit" );
		

		
		//----------------------
		// Top
		//----------------------
		mPanelTopControl	= GetDialogChild( "Top/PanelTopControl" ).GetComponent<PanelTopControl>();
		
		//----------------------
		// Main
		//----------------------
		mInputSearchFriend	= GetDialogChild( "Main/SearchFriend" ).GetComponent<UIInput>();
		// Return now fires onSubmit, so the key and the search button both end in
		// OnFriendSearchSubmit.
		mInputSearchFriend.onReturnKey = UIInput.OnReturnKey.Submit;
		// EventDelegate binds by method name, so renaming OnFriendSearchSubmit or
		// OnFriendSearchModify silently breaks these bindings.
		EventDelegate evd = new EventDelegate( this, "OnFriendSearchSubmit" );
		EventDelegate.Add( mInputSearchFriend.onSubmit, evd );
		EventDelegate evd2 = new EventDelegate( this, "OnFriendSearchModify" );
		EventDelegate.Add( mInputSearchFriend.onChange, evd2 );
		

		//ディクショナリ初期化
		InitDic();
		

	}
	
	//================================
	// ディクショナリ初期化
	//================================
	private void InitDic()
	{
		//フレンドパネル
		DlgFriend_BasePanel panelFriends = GetDialogChild( "Main/Contents/FriendsPanel" ).GetComponent< DlgFriend_FriendsPanel >();
		// Each panel gets this dialog as its parent, so its list rows can call back into
		// ShowFriendUserMonster.
		panelFriends.ParentDlg = this;
		// Every panel starts hidden, so SelectPanel is the only thing that reveals one.
		panelFriends.Show( false );
		mDicPanel[PanelType.Friends] = panelFriends;
		mDicTab[PanelType.Friends] = GetDialogChild( "Main/Btns/BtnFriends" ).GetComponent< Common_Button_Tab >();
		mDicTab[PanelType.Friends].SetStringTable( "ustr.friend.tab.friends" );


		//おすすめパネル
		DlgFriend_RecommendedPanel panelRecommended = GetDialogChild( "Main/Contents/RecommendedPanel" ).GetComponent< DlgFriend_RecommendedPanel >();
		panelRecommended.ParentDlg = this;
		panelRecommended.Show( false );
		mDicPanel[PanelType.RecommendedFriends] = panelRecommended;
		mDicTab[PanelType.RecommendedFriends] = GetDialogChild( "Main/Btns/BtnRecommended" ).GetComponent< Common_Button_Tab >();
		mDicTab[PanelType.RecommendedFriends].SetStringTable( "ustr.friend.tab.recommended" );


		//申請一覧パネル
		DlgFriend_RequestsPanel panelRequests = GetDialogChild( "Main/Contents/RequestsPanel" ).GetComponent< DlgFriend_RequestsPanel >();
		panelRequests.ParentDlg = this;
		panelRequests.Show( false );
		mDicPanel[PanelType.FriendRequests] = panelRequests;
		mDicTab[PanelType.FriendRequests] = GetDialogChild( "Main/Btns/BtnRequests" ).GetComponent< Common_Button_Tab >();
		mDicTab[PanelType.FriendRequests].SetStringTable( "ustr.friend.tab.requests" );

		
		//申請中パネル
		DlgFriend_SentPanel panelSent = GetDialogChild( "Main/Contents/SentPanel" ).GetComponent< DlgFriend_SentPanel >();
		panelSent.ParentDlg = this;
		panelSent.Show( false );
		mDicPanel[PanelType.SentRequests] = panelSent;
		mDicTab[PanelType.SentRequests] = GetDialogChild( "Main/Btns/BtnSent" ).GetComponent< Common_Button_Tab >();
		mDicTab[PanelType.SentRequests].SetStringTable( "ustr.friend.tab.sent" );
				
	}
	
	//================================
	// ダイアログ表示
	//================================
	protected override void OnDialogShow()
	{
		//フレンド申請中あり
		if( UserDataManager.instance.GetFriendRequestsCount() > 0 ) mSelectedPanelType = PanelType.FriendRequests;
		
		// Force is needed on a first show. With no pending requests, both the old and new types
		// are Friends and mPanel is still null, so without force no panel would be shown. The
		// selected type also survives between shows, so a reopened dialog returns to the last tab
		// unless requests are pending.
		SelectPanel( mSelectedPanelType, true );

		
		//フレンド情報更新
		UserDataManager.instance.UpdateFriends( true );
		
		
		//----------------------
		// Top
		//----------------------
		mPanelTopControl.SetData( 
								false,
		                      	PanelTopControl.WhereType.GeneralPanel
		                       );
		
		
		//最終ログインを更新
		SettingDataManager.instance.LastEnterDateForFriend = GameTime.ServerUtcNow;
	}
	
	//================================
	// タブ設定
	//================================
	private void SetTabSelected( PanelType panelType )
	{
		foreach( KeyValuePair< PanelType, Common_Button_Tab > kvp in mDicTab )
		{
			// Passes true only for the tab whose key matches, and false for the other three.
			kvp.Value.SetActive( kvp.Key == panelType );
		}
	}

	//================================
	// フレンド検索文字変更
	//================================
	private void OnFriendSearchModify()
	{
		//文字列変化があった場合、Returnすると検索できるフラグを変更
		mIsModifySearchFriend 	= true;
	}
	
	//================================
	// フレンド検索
	//================================
	private void OnFriendSearchSubmit()
	{
		//検索可能フラグがオフの場合
		if( mIsModifySearchFriend == false )
		{
			// With unchanged text, a submit just puts focus back into the input field.
			mInputSearchFriend.isSelected = true;
			return;
		}
		
		// Trimming means " abc " and "abc" send the same ID and match the same own-name check.
		string id = mInputSearchFriend.value.Trim();

		//Idが本人と同じ名前
		if ( id.Equals(UserDataManager.instance.User.Name) ) 
		{
			// Exact, case-sensitive comparison with the player's own name; the flag stays set
			// here, so each further submit shows this toast again.
			Toast.Show(StringTable.Get("str.err.friend.unavailable.id") , Toast.ToastTimeType.Normal);
			return;
		}

		// The answer arrives at OnPacketRspFindFriend, which opens the popup or shows a toast.
		Client.instance.RequestFindFriend( id );

		//フラグ初期化
		mIsModifySearchFriend = false;
	}
	
	//================================
	// フレンドボタンコールバック
	//================================
	private void OnBtnFriends()
	{
		SelectPanel( PanelType.Friends );
	}

	//================================
	// フレンド申請ボタンコールバック
	//================================
	private void OnBtnRequests()
	{
		SelectPanel( PanelType.FriendRequests );
	}
	
	//================================
	// フレンド申請中ボタンコールバック
	//================================
	private void OnBtnSent()
	{
		SelectPanel( PanelType.SentRequests );
	}
	
	//================================
	// おすすめボタンコールバック
	//================================
	private void OnBtnRecommended()
	{
		SelectPanel( PanelType.RecommendedFriends );
	}
	
	
	//---------------------------
	// パネル選択
	//---------------------------
	public void SelectPanel( PanelType sp , bool force = false )
	{
		// The old type is kept for the change test, and the new one is stored at once, so
		// SelectedPanel reflects sp even when nothing is refreshed.
		PanelType bp = mSelectedPanelType;
		mSelectedPanelType = sp;
		
		//タブが違う場合のみ更新
		if( bp != sp || force )
		{
			// The old panel is remembered so that it can be hidden only if the lookup yields a
			// different panel.
			DlgFriend_BasePanel bbp = mPanel;
			mPanel = mDicPanel[mSelectedPanelType];
			
			//パネルが違う場合
			if( bbp != mPanel )
			{
				// bbp is null only on the very first selection, when nothing is visible yet.
				if( bbp != null ) bbp.Show( false );
				mPanel.Show( true );
			}
			
			//タブごとにモード初期化
			if( sp == PanelType.Friends ) 
			{
				// This cast holds because InitDic stores a DlgFriend_FriendsPanel component under
				// Friends.
				DlgFriend_FriendsPanel panel = (DlgFriend_FriendsPanel)mPanel;
				// Leaving and re-entering the Friends tab always drops it out of edit mode.
				panel.EditMode = false;
			}
			
			// A tab switch or forced call refreshes with force true, unlike the plain Refresh done
			// when a friends list response arrives.
			mPanel.Refresh( true );
		}
		
		//タブ選択更新
		SetTabSelected( sp );
				
		//バッジ更新
		SetFriendsBadge();
		// Both badges are recomputed on every call, even when the tab did not change.
		SetRequestsBadge();
	}

	//---------------------------
	// フレンドバッジ更新
	//---------------------------
	public void SetFriendsBadge()
	{
		mDicTab[PanelType.Friends].SetBadge( UserDataManager.instance.GetFriendBadgeText() );
	}
	//---------------------------
	// フレンド申請バッジ更新
	//---------------------------
	public void SetRequestsBadge()
	{
		mDicTab[PanelType.FriendRequests].SetBadge( UserDataManager.instance.GetFriendRequestBadgeText() );
	}
	
	//---------------------------
	// トップバー表示更新
	//---------------------------
	private void RefreshTopBar()
	{
		// Looks the control up again and passes true, where OnDialogShow passes false through the
		// cached mPanelTopControl.
		PanelTopControl panelTop = GetDialogChild( "Top/PanelTopControl" ).GetComponent< PanelTopControl >();
		panelTop.SetData( 
								true ,
		                       	PanelTopControl.WhereType.GeneralPanel
		                       );
	}

	//-------------------
	// フレンドモンスター情報リクエスト
	//-------------------
	public void ShowFriendUserMonster( MsgFriend friend )
	{
		//データがある場合
		MsgUserMonster userMonster = UserDataManager.instance.GetFriendUserMonster( friend.user_id , friend.repr_monster_id );
		// A cached monster opens the info dialog at once; otherwise a request is sent and the same
		// dialog opens in OnPacketRspUserMonsterDetailInfo.
		if( userMonster != null )
		{
			DlgMonster3DInfo dlg = Dialog.Create< DlgMonster3DInfo >( false, null );
			dlg.IsUserMonter 	= true;
			dlg.UserMonster 	= userMonster;
			
			dlg.Refresh();
		}
		//ない場合
		else
		{
			//リクエスト送信
			Client.instance.RequestUserMonsterDetailInfo( friend.user_id , friend.repr_monster_id );
		}
	}


		
	//---------------------------
	// フレンド取得完了
	//---------------------------
	public void OnPacketRspGetFriends( HttpResponseCode httpCode, Result resCode, RspGetFriends rsp )
	{
		//正常OK
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			//パネルがある場合は更新
			if( mPanel != null )
			{
				// Refreshes without force after a friends list arrives, for example one requested
				// by ShowFriendsDataErrorDialog after an INVALID_PARAM answer.
				mPanel.Refresh();
			}
		}
		else
		{
			// A failed friends list leaves the current panel as it was and shows the common error
			// dialog.
			Utils.ShowCommonErrorDialog( resCode );
		}
	}

	//---------------------------
	// フレンド親愛の証返礼
	//---------------------------
	public void OnPacketRspSendGiftToFriend( HttpResponseCode httpCode, Result resCode, RspSendGiftToFriend rsp )
	{
		//正常OK
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			RefreshTopBar();
		}
		else if( resCode == Result.NOT_ENOUGH_FRIEND_GIFTS )
		{
			// A NOT_ENOUGH_FRIEND_GIFTS answer also refreshes the top bar and shows no error; any
			// other failure does nothing here.
			RefreshTopBar();
		}
	}
	
	//---------------------------
	// フレンド親愛の証一斉返礼
	//---------------------------
	public void OnPacketRspSendGiftToFriends( HttpResponseCode httpCode, Result resCode, RspSendGiftToFriends rsp )
	{
		//正常OK
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			// Failures of the send-to-all gift request get no handling in this dialog.
			RefreshTopBar();
		}
	}


	//-------------------------
	// 友情ボーナス返礼
	//-------------------------
	public void OnPacketRspFriendBonus( HttpResponseCode httpCode, Result resCode, RspFriendBonus rsp )
	{
		//正常OK
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			// As with the gift responses, only a success refreshes the top bar.
			RefreshTopBar();
		}
	}	
	

	//-------------------------
	// フレンドモンスター情報受取
	//-------------------------
	public void OnPacketRspUserMonsterDetailInfo( HttpResponseCode httpCode, Result resCode, RspUserMonsterDetailInfo rsp )
	{
		//正常OK
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			// Same dialog setup as the cached path in ShowFriendUserMonster, but the monster comes
			// from the response.
			DlgMonster3DInfo dlg = Dialog.Create< DlgMonster3DInfo >( false, null );
			dlg.IsUserMonter = true;
			dlg.UserMonster = rsp.user_monster;
			
			dlg.Refresh();
		}
		else
		{
			Utils.ShowCommonErrorDialog( resCode );
		}
	}
	
	//-------------------------
	// フレンド検索
	//-------------------------
	public void OnPacketRspFindFriend( HttpResponseCode httpCode, Result resCode, RspFindFriend rsp )
	{
		//正常OK
		if( Check.IsRspOk( httpCode, resCode ) )
		{
			//フレンドポップアップ表示
			DlgCommonUI_FriendPopup dlg = Dialog.Create< DlgCommonUI_FriendPopup >( false, null );
			// The found user is shown as a Friend-type item in the common friend popup.
			dlg.SetData( DlgCommonUI_FriendPopup.ItemType.Friend , rsp.friend );
		}
		else if( resCode == Result.NOT_FOUND )
		{
			// NOT_FOUND and CANNOT_USE_ID become toasts rather than an error dialog; CANNOT_USE_ID
			// uses the same text as the own-name check.
			Toast.Show(StringTable.Get("ustr.toast.no.found.friend") , Toast.ToastTimeType.Normal);
		}
		else if( resCode == Result.CANNOT_USE_ID )
		{
			Toast.Show(StringTable.Get("str.err.friend.unavailable.id") , Toast.ToastTimeType.Normal);
		}
		else
		{
			// Any other failure falls back to the common error dialog.
			Utils.ShowCommonErrorDialog( resCode );
		}
	}
	
	
}
