/*
 * Runs the capture festival lobby dialog, which has three tabs (EVE, BOXES, FINALE). Each tab is
 * paired with one main panel and one bottom box, found by child path in OnDialogInit and kept in
 * dictionaries keyed by festival type. SetData starts the opening sequence: panels are hidden, a
 * 0.8 second scale and position tween plays, the top and bottom anchors slide in, and Refresh
 * draws every section for mSelectedType. After that, each reward ticket uid is shown as a message
 * band, one at a time. Tab clicks change mSelectedType and re-show only the tabs, panels and
 * boxes, while packet responses refresh the lucky ticket count or turn server errors into toasts,
 * message boxes or closing the dialog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using TelnezoRpg;

public class DlgCaptureFestival : Dialog 
{
	private		DlgCaptureFestival_Common			mDlgCommon;
	private		DlgCaptureFestival_BasePanel.DeleShowDarkMessage	mDeleShowDarkMessage;
	private		DlgCaptureFestival_EventMessage		mDlgCaptureFestival_EventMessage;
	private		DlgCaptureFestival_Chat				mDlgCaptureFestival_Chat;

	private		UILabel				mLblRemainDate;
	private		UILabel				mLblRemainDesc;
	private		UILabel				mLblLuckyTicket;

	/// <summary>
	/// Selects which tab, panel and box are shown; UpdateTabStatus indexes the tab dictionary
	/// directly with it, so it must be one of the three types registered in OnDialogInit.
	/// </summary>
	private		Protocol.CaptureFestivalType	mSelectedType		= Protocol.CaptureFestivalType.EVE;


	private		Protocol.MsgCaptureFestival		mCaptureFestival	= null;
	private		Protocol.MsgUserCaptureFestival		mUserCaptureFestival	= null;
	/// <summary>
	/// Keys are the tab buttons' GameObject names, which OnBtnTab uses to map a click back to a
	/// type, so the names here must match the objects in the prefab.
	/// </summary>
	private		Dictionary<string, Protocol.CaptureFestivalType>		mDictTabNameToType	= new Dictionary<string, Protocol.CaptureFestivalType>();
	private		Dictionary<Protocol.CaptureFestivalType, DlgCaptureFestival_Tab>		mDictTypeToTab = new Dictionary<Protocol.CaptureFestivalType, DlgCaptureFestival_Tab>();
	private		Dictionary<Protocol.CaptureFestivalType, DlgCaptureFestival_BasePanel>	mDictTypeToPanel = new Dictionary<Protocol.CaptureFestivalType, DlgCaptureFestival_BasePanel>();
	private		Dictionary<Protocol.CaptureFestivalType, DlgCaptureFestival_BaseBox>	mDictTypeToBox = new Dictionary<Protocol.CaptureFestivalType, DlgCaptureFestival_BaseBox>();

	/// <summary>
	/// Keeps several failing responses from stacking more than one "see you later" box; it is
	/// cleared when the box is confirmed.
	/// </summary>
	private		bool	mIsShowingFinaleEndMsgBox = false;

	public		static	string Path = "UI/Lobby/CaptureFestival/DlgCaptureFestival";

	#region	OVERRIDE
	protected override void OnDialogInit()
	{
		// These are cached once here; OnPacketRspRecved re-reads the user record after each
		// successful response.
		mCaptureFestival = UserDataManager.instance.CaptureFestival;
		mUserCaptureFestival = UserDataManager.instance.UserCaptureFestival;

		mDlgCommon				= GetDialogChild("Common").GetComponent<DlgCaptureFestival_Common>();
		// This shared callback is handed to all three panels so their dark messages go to the
		// common child; it returns true, unlike the panel's default, which returns false.
		mDeleShowDarkMessage	= delegate(bool b, string s) 
		{
			mDlgCommon.ShowDarkMessage(b, s);
			return true;
		};
		mDlgCaptureFestival_EventMessage	= GetDialogChild("Bottom/EventMessage").GetComponent<DlgCaptureFestival_EventMessage>();
		mDlgCaptureFestival_Chat			= GetDialogChild("Common/ChatPanel").GetComponent<DlgCaptureFestival_Chat>();

		// Event messages the player sends are echoed straight into the chat panel.
		mDlgCaptureFestival_EventMessage.mDeleSendMessageSelf	= delegate(string s, string message) 
		{
			mDlgCaptureFestival_Chat.ShowMessageSelf(s, message);
		};


		mLblRemainDate			= GetDialogChild("Top/Panel/Date/TxtRemains").GetComponent<UILabel>();
		mLblRemainDesc			= GetDialogChild("Top/Panel/Date/Txt").GetComponent<UILabel>();
		mLblLuckyTicket			= GetDialogChild("Top/Panel/LuckyTicket/Txt").GetComponent<UILabel>();

		DlgCaptureFestival_Tab				tab;
		DlgCaptureFestival_BasePanel		panel;
		DlgCaptureFestival_BaseBox			box;
		Protocol.CaptureFestivalType		type;

		// Each block registers one type under its tab button name, tab, main panel and bottom box,
		// so all dictionaries cover the same three types.
		type	= Protocol.CaptureFestivalType.EVE;
		mDictTabNameToType.Add("BtnTabEve", type);
		tab		= GetDialogChild("Top/Panel/BtnTabEve").GetComponent<DlgCaptureFestival_Tab>();
		mDictTypeToTab.Add(type, tab);
		panel	= GetDialogChild("Main/EvePanel").GetComponent<DlgCaptureFestival_BasePanel>();
		panel.SetOnDeleShowDarkMessage	= mDeleShowDarkMessage;
		mDictTypeToPanel.Add(type, panel);
		box		= GetDialogChild("Bottom/Facebook").GetComponent<DlgCaptureFestival_BaseBox>();
		mDictTypeToBox.Add(type, box);


		type	= Protocol.CaptureFestivalType.BOXES;
		mDictTabNameToType.Add("BtnTabFestival", type);
		tab		= GetDialogChild("Top/Panel/BtnTabFestival").GetComponent<DlgCaptureFestival_Tab>();
		mDictTypeToTab.Add(type, tab);
		panel	= GetDialogChild("Main/CapturePanel").GetComponent<DlgCaptureFestival_BasePanel>();
		panel.SetOnDeleShowDarkMessage	= mDeleShowDarkMessage;
		mDictTypeToPanel.Add(type, panel);
		box		= GetDialogChild("Bottom/CaptureStatus").GetComponent<DlgCaptureFestival_BaseBox>();
		mDictTypeToBox.Add(type, box);


		type	= Protocol.CaptureFestivalType.FINALE;
		mDictTabNameToType.Add("BtnTabFinale", type);
		tab		= GetDialogChild("Top/Panel/BtnTabFinale").GetComponent<DlgCaptureFestival_Tab>();
		mDictTypeToTab.Add(type, tab);
		panel	= GetDialogChild("Main/FinalePanel").GetComponent<DlgCaptureFestival_BasePanel>();
		panel.SetOnDeleShowDarkMessage	= mDeleShowDarkMessage;
		mDictTypeToPanel.Add(type, panel);
		box		= GetDialogChild("Bottom/FinaleMessage").GetComponent<DlgCaptureFestival_BaseBox>();
		mDictTypeToBox.Add(type, box);

		// All three tabs share one handler, which tells them apart by GameObject name.
		SetDialogBtnHandler("Top/Panel/BtnTabEve", "OnBtnTab");
		SetDialogBtnHandler("Top/Panel/BtnTabFestival", "OnBtnTab");
		SetDialogBtnHandler("Top/Panel/BtnTabFinale", "OnBtnTab");
		SetDialogBtnHandler("Top/Panel/BtnClose", "OnBtnClose");
	}
	#endregion

	#region METHOD
	public void SetData(List<uint> rewards)
	{
		// Refresh only happens at the end of the open animation after a 0.8 second wait, by which
		// point the switch below has already set mSelectedType.
		StartCoroutine(AnimationAndRefresh(rewards));

		Protocol.CaptureFestivalType	currentType		= UserDataManager.instance.CaptureFestivalType;

		// NONE and FINALE_END have no tab of their own, so the previous selection (EVE on first
		// open) is kept; any other type from the server becomes the selected tab.
		switch(currentType)
		{
			case Protocol.CaptureFestivalType.NONE:			break;
			case Protocol.CaptureFestivalType.FINALE_END:	break;
			default:
				mSelectedType = currentType;
				break;
		}
	}

	void Refresh()
	{
		UpdateTitle();

		// Cancelling first leaves a single one-second UpdateRemains loop running, even when
		// Refresh runs more than once.
		CancelInvoke("UpdateRemains");
		UpdateRemains();

		UpdateTabStatus();
		UpdatePanel();
		UpdateBox();

		UpdateCommon();

		UpdateLuckyTicket();
	}

	void UpdateTitle()
	{
		// The festival name goes on the head of the BOXES tab button; if the label, festival data
		// or raw data is missing, the title is left unchanged.
		UILabel		lblTitle	= GetDialogChild("Top/Panel/BtnTabFestival/Head/TxtMonsterName").GetComponent<UILabel>();
		if(lblTitle == null) return;
		Protocol.MsgCaptureFestival		cf		= UserDataManager.instance.CaptureFestival;
		if(cf == null)						return;
		Protocol.MsgCaptureFestivalRawData		cfrd	= GameDataManager.instance.GetCaptureFestivalRawData(cf.season_data.capture_festival_uid);
		if(cfrd == null)					return;

		lblTitle.text	= StringTable.Get(cfrd.festival_name);
	}

	void UpdateRemains()
	{
		string		remains		= string.Empty;
		string		remainsDesc	= string.Empty;
		long		rests		= 0;
		// This uses the server's current phase rather than the selected tab, so the countdown
		// keeps following the live phase while the player browses other tabs.
		Protocol.CaptureFestivalType		currentType		= UserDataManager.instance.CaptureFestivalType;

		// EVE counts down to capture start, BOXES to finale start and FINALE to season end; for
		// any other phase, rests stays 0 and both labels are set to empty text.
		if(currentType == Protocol.CaptureFestivalType.EVE)
		{
			rests		= (long)mCaptureFestival.season_data.capture_start_date - GameTime.ServerUtcNow;
			remains		= StringHelper.GetRemainString(rests);
			remainsDesc	= StringTable.Get("ustr.festival.count.down");
		}
		else if(currentType == Protocol.CaptureFestivalType.BOXES)
		{
			rests		= (long)mCaptureFestival.season_data.finale_start_date - GameTime.ServerUtcNow;
			remains		= StringHelper.GetRemainString(rests);
			remainsDesc	= StringTable.Get("ustr.festival.capture.finale.count.down");
		}
		else if(currentType == Protocol.CaptureFestivalType.FINALE)
		{
			rests		= (long)mCaptureFestival.season_data.end_date - GameTime.ServerUtcNow;
			remains		= StringHelper.GetRemainString(rests);
			remainsDesc	= StringTable.Get("ustr.festival.capture.finale.end.count.down");
		}

		// Anything below 86400 gets the alternate color, which includes a date that has already
		// passed (negative rests) and the 0 left by phases that match no branch.
		if(rests < 86400)
			mLblRemainDate.color		= ColorHelper._21;
		else
			mLblRemainDate.color		= ColorHelper._19;

		mLblRemainDate.text	= remains;
		mLblRemainDesc.text	= remainsDesc;

		// Re-arms itself every second until the next Refresh cancels it.
		Invoke("UpdateRemains", 1);
	}

	void UpdateTabStatus()
	{
		// All tabs are closed first, then only the selected one is opened.
		foreach(KeyValuePair<Protocol.CaptureFestivalType, DlgCaptureFestival_Tab> pair in mDictTypeToTab) 
		{
			pair.Value.Close();
		}

		mDictTypeToTab[mSelectedType].Open();
	}

	void UpdatePanel()
	{
		foreach(KeyValuePair<Protocol.CaptureFestivalType, DlgCaptureFestival_BasePanel> pair in mDictTypeToPanel) 
		{
			// Show(true) also runs the panel's Refresh, so switching tabs reloads the panel that
			// becomes visible.
			pair.Value.Show(mSelectedType == pair.Key);
		}
	}

	void UpdateBox()
	{
		foreach(KeyValuePair<Protocol.CaptureFestivalType, DlgCaptureFestival_BaseBox> pair in mDictTypeToBox) 
		{
			pair.Value.Show(mSelectedType == pair.Key);
		}

		// The event message strip stays visible whichever tab is chosen.
		mDlgCaptureFestival_EventMessage.Show(true);
	}

	void UpdateCommon()
	{
		mDlgCommon.ShowChatPanel(true);
	}

	void UpdateLuckyTicket()
	{
		// Shows a dash until user festival data exists.
		mLblLuckyTicket.text	= (mUserCaptureFestival != null) ? mUserCaptureFestival.lucky_ticket.ToString() : "-";
	}
	#endregion

	#region EVENT CALLBACK
	void OnBtnTab(GameObject go)
	{
		// Clicks from objects not registered in OnDialogInit are ignored before any sound plays.
		if(!mDictTabNameToType.ContainsKey(go.name)) return;

		SoundManager.instance.PlaySound(SoundManager.SoundType.button_talk, 0.18f);

		// Unlike Refresh, a tab switch leaves the title, countdown, chat and ticket label as they
		// are.
		mSelectedType = mDictTabNameToType[go.name];

		UpdateTabStatus();
		UpdatePanel();
		UpdateBox();
	}
	#endregion

	#region COROUTINE

	IEnumerator AnimationAndRefresh(List<uint> rewards) 
	{
		// Reward bands start only after the open animation and its Refresh have finished.
		yield return StartCoroutine(AnimOpenDialog());

		yield return StartCoroutine(AnimReward(rewards));
	}

	IEnumerator AnimOpenDialog()
	{
		// Panels start hidden so none shows during the intro tween; Refresh later shows the
		// selected one.
		foreach(KeyValuePair<Protocol.CaptureFestivalType, DlgCaptureFestival_BasePanel> pair in mDictTypeToPanel) 
		{
			pair.Value.Show(false);
		}

		Transform			trTop			= GetDialogChild("Top");
		Transform			trBottom		= GetDialogChild("Bottom");
		Transform			tr				= GetDialogChild("Main/Panel");

		TweenScale			tsImage			= tr.GetComponent<TweenScale>();
		TweenPosition		tpImage			= tr.GetComponent<TweenPosition>();
		UIAnchorTranslate	anchorTransTop	= trTop.transform.GetComponent<UIAnchorTranslate>();
		UIAnchorTranslate	anchorTransBottom	= trBottom.transform.GetComponent<UIAnchorTranslate>();


		// If any piece of the animation rig is missing, the dialog is drawn at once with no intro.
		if(trTop == null || trBottom == null || tr == null || tsImage == null || tpImage == null || anchorTransTop == null || anchorTransBottom == null) 
		{
			Refresh();
			yield break;
		}

		// The anchors are pulled out instantly (duration 0) before the image tweens start, then
		// slid back in over 0.3 seconds once the wait ends.
		anchorTransTop.MoveAnchor(false, 0.0f);
		anchorTransBottom.MoveAnchor(false, 0.0f);

		tsImage.enabled						= true;
		tpImage.enabled						= true;

		SoundManager.instance.PlaySound(SoundManager.SoundType.title_show, 0.8f);
		yield return new WaitForSeconds(0.8f);

		anchorTransTop.MoveAnchor(true, 0.3f);
		anchorTransBottom.MoveAnchor(true, 0.3f);

		Refresh();
	}
	#endregion

	#region ANIM COROUTINE

	IEnumerator AnimRewardLuckyTicket(uint uid)
	{
		// An unknown uid produces no band, and AnimReward moves on to the next uid.
		Protocol.MsgCaptureFestivalTicketCondition	tc	= GameDataManager.instance.GetCaptureFestivalTicketCondition(uid);
		if(tc == null) yield break;

		bool		isFinish								= false;
		DlgMessageBand	dlg		= RewardCaptureFestivalLuckyTicket(tc);
		if(dlg == null) 
		{
			isFinish		= true;
		}

		// The band's dialog-message callback is the only thing that ends the wait below, so the
		// next reward band is not created until this one reports back.
		dlg.SetOnDialogMsg	= delegate(string dlgMsg) 
		{
			isFinish		= true;
		};

		while(!isFinish)
		{
			yield return new WaitForEndOfFrame();
		}
	}
	#endregion

	#region	Coroutine
	IEnumerator	AnimReward(List<uint> reward_ticket_uids)
	{
		// Uids are handled in list order, and each one's coroutine finishes before the next
		// starts.
		foreach(uint uid in reward_ticket_uids)
		{
			yield return StartCoroutine(AnimRewardLuckyTicket(uid));
		}
	}
	#endregion

	#region	Method
	protected	DlgMessageBand	RewardCaptureFestivalLuckyTicket(Protocol.MsgCaptureFestivalTicketCondition tc)
	{
		DlgMessageBand			dlg		= Dialog.Create<DlgMessageBand>();
		GameObject				rsc		= (GameObject)ResourceManager.instance.Load("UI/Lobby/CaptureFestival/DlgCaptureFestival_TicketReward", null, null);
		GameObject				go		= (GameObject)GameObject.Instantiate(rsc, Vector3.zero, Quaternion.identity);

		// The condition's title string is filled with tc.count (say 100), and the description with
		// tc.reward.amount (say 3) plus the ticket name.
		string	msg		= string.Format(StringTable.Get(tc.title), tc.count);

		string	desc	= string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), tc.reward.amount, StringTable.Get("ustr.festival.capture.ticket"));

		// The instantiated reward prefab is passed to the band at 0.7 scale.
		dlg.SetData(msg, desc, go, new Vector3(0.7f, 0.7f, 0.7f));
		SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

		return dlg;
	}
	#endregion

	#region Packet Callback
	public void OnPacketRspCaptureFestivalBonusTicket(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspCaptureFestivalBonusTicket rsp)
	{
		if(Clover.Check.IsRspOk(httpCode, resCode))
		{
			DlgMessageBand			dlg		= Dialog.Create<DlgMessageBand>();
			GameObject				rsc		= (GameObject)ResourceManager.instance.Load("UI/Lobby/CaptureFestival/DlgCaptureFestival_TicketReward", null, null);
			GameObject				go		= (GameObject)GameObject.Instantiate(rsc, Vector3.zero, Quaternion.identity);

			// Both title and description are filled with bonus_ticket_count, whereas condition
			// rewards use a separate count and amount.
			string	msg		= string.Format(StringTable.Get("ustr.gacha.festival.clan.bonus.title"), rsp.bonus_ticket_count);

			string	desc	= string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), rsp.bonus_ticket_count, StringTable.Get("ustr.festival.capture.ticket"));

			dlg.SetData(msg, desc, go, new Vector3(0.7f, 0.7f, 0.7f));
			SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

			// This redraws the label from the cached user record, not from the response.
			UpdateLuckyTicket();
		}
	}

	public void OnPacketRspRecved(Clover.HttpResponseCode httpCode, Protocol.Result resCode, object rsp)
	{
		// The runtime type is what tells a failed finale reward apart from other responses that
		// carry the same result code.
		System.Type			rspType	= rsp.GetType();

		if(Clover.Check.IsRspOk(httpCode, resCode))
		{
			// The reference is re-read from UserDataManager so the label follows whatever record
			// the manager now holds.
			mUserCaptureFestival = UserDataManager.instance.UserCaptureFestival;

			UpdateLuckyTicket();
		}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_CANCELED_BY_ADMIN)
		{
			Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"), Toast.ToastTimeType.Normal);
			OnBtnClose();
		}
		else if(resCode == Protocol.Result.ERROR_CLAN_NOT_FOUND)
		{
			Toast.Show(string.Format(StringTable.Get("ustr.err.clan.info.error"), resCode), Toast.ToastTimeType.Normal);
			OnBtnClose();
		}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_TERM 
			|| (rspType == typeof(Protocol.RspCaptureFestivalFinaleReward) && resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_FINAL_NOT_AVAILABLE_TERM))
		{
			// NOT_AVAILABLE_TERM from any response, or FINAL_NOT_AVAILABLE_TERM from a finale
			// reward request, shows one confirm box, and the dialog closes once that box is
			// dismissed.
			if(mIsShowingFinaleEndMsgBox == false)
			{
				mIsShowingFinaleEndMsgBox = true;
				DlgMessageBox	dlg	= DlgMessageBox.Create(StringTable.Get("ustr.festival.capture.seeyoulater"), DlgMessageBox.MsgBoxType.Confirm);
				dlg.SetOnDialogMsg	= delegate(string dlgMsg) 
				{
					// Closing is delayed 0.1 seconds through Invoke, while the flag is reset
					// straight away.
					Invoke("OnBtnClose", 0.1f);
					mIsShowingFinaleEndMsgBox = false;
				};
			}
		}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_FINAL_NOT_AVAILABLE_TERM)
		{
			// This is reached for FINAL_NOT_AVAILABLE_TERM only when the response is not a finale
			// reward, so the dialog stays open with a toast.
			Toast.Show(StringTable.Get("ustr.festival.capture.finale.not.held"), Toast.ToastTimeType.Normal);
		}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_FINALE_NEED_ITEM)
		{
			Toast.Show(StringTable.Get("ustr.festival.capture.finale.no.ticket"), Toast.ToastTimeType.Normal);
		}
		else if(resCode == Protocol.Result.ERROR_ITEM_RETAIN_EXCEED)
		{
			Toast.Show(StringTable.Get("ustr.err.item.retain.exceed"), Toast.ToastTimeType.Normal);
		}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_FINAL_ALREADY_RECEIVED)
		{}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_FINAL_IS_PROCESSING_ANNIHILATION)
		{
			// Newlines in the text are replaced with spaces so the toast reads on one line.
			Toast.Show(Utils.ReplaceNewLine(StringTable.Get("ustr.festival.capture.calculating"), " "), Toast.ToastTimeType.Normal);
		}
		else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_WAVE 
			|| resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_BONUS_ALREADY_SELECTED)
		{}
		else
		{
			// Already-received, unavailable-wave and already-selected results show nothing above;
			// every other failure goes to the common error dialog.
			Utils.ShowCommonErrorDialog(resCode);
		}
	}
	#endregion
}
