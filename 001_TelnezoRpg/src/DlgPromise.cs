/*
 * Shows one promise: a title built from the user's current promise monster, an NPC picture, three
 * quest reward rows and three comment lines, all drawn by Refresh after SetData loads the promise
 * record. Each successful quest reward response opens a chain of reward popups, redraws the rows
 * and records the quest uid. The message band, end script and package check that follow are all
 * triggered from dialog callbacks. Closing first sends a package check request when a received
 * quest maps to a package, and the check response then closes the dialog itself, whatever its
 * result.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgPromise : Dialog {
	
	public static string Path = "UI/Lobby/DailyBonus/Promise/DlgPromise";

	private UILabel mLblTitle;
	private UILabel mLblDesc;
	/// <summary>
	/// Both arrays hold three entries, matching the three comment and reward children the init
	/// loops look up; UpdateItems and UpdateComments also index the promise's arrays from 0 to 2.
	/// </summary>
	private UILabel[] mLblComments = new UILabel[3];
	private UITexture mTexCharacter;
	private DlgPromise_Item[] mItems = new DlgPromise_Item[3];
	private MsgPromise mPromise;
	/// <summary>
	/// Quest uids rewarded while this dialog is open, in response order; OnBtnPromiseClose searches
	/// them for a promise package.
	/// </summary>
	private List<uint> mReceivedPromiseQuestUid = new List<uint>();

	protected override void OnDialogInit ()
	{
		mLblTitle = GetDialogChild ("Info/TxtTitle").GetComponent<UILabel> ();
		mLblDesc = GetDialogChild ("Info/TxtDesc").GetComponent<UILabel> ();
		mTexCharacter = GetDialogChild ("Character").GetComponent<UITexture> ();

		for (int i = 0; i < 3; i++) {
			mLblComments [i] = GetDialogChild (string.Format ("Comments/Item_{0}/Txt", i)).GetComponent<UILabel> ();
		}

		for (int i = 0; i < 3; i++) {
			mItems [i] = GetDialogChild (string.Format ("Rewards/Item_{0}", i)).GetComponent<DlgPromise_Item> ();
		}

		SetDialogBtnHandler ("BtnClose", "OnBtnPromiseClose");
	}

	/// <summary>
	/// Must run after OnDialogInit, since Refresh writes to the cached labels and rows; mPromise is
	/// looked up in game data by uid.
	/// </summary>
	public void SetData(uint promise_uid)
	{
		mPromise = GameDataManager.instance.GetPromise(promise_uid);
		Refresh();
	}

	void Refresh()
	{
		UpdateTitle();
		UpdateCharacter ();
		UpdateItems();
		UpdateComments();
	}

	/// <summary>
	/// Runs when a reward message band is dismissed. If the user's promise is now over, it opens
	/// the end script dialog, which loads this promise's uid before refreshing and closes this
	/// dialog when it reports back; otherwise nothing happens.
	/// </summary>
	private void CheckPromiseEnd()
	{
		bool isPromiseEnd = UserDataManager.instance.IsPromiseOver(mPromise.uid);
		if (isPromiseEnd == false)
		{
			return;
		}

		var dlgPromiseScriptEnd = Dialog.Create<DlgPromise_Script_End>();
		dlgPromiseScriptEnd.SetOnDialogPreRefresh = () =>
		{
			dlgPromiseScriptEnd.SetData(mPromise.uid);
		};
		dlgPromiseScriptEnd.SetOnDialogMsg = (string dlgMsg) =>
		{
			OnBtnClose();
		};
	}

	private void UpdateTitle()
	{
		// The title follows the user's current promise monster rather than mPromise; with no such
		// monster the title keeps its previous text.
		MsgUserMonster userMonster = UserDataManager.instance.GetCurrentPromiseMonster();
		if (userMonster == null) { return; }

		MsgMonster monster = GameDataManager.instance.GetMonster(userMonster.monster_uid);
		mLblTitle.text = string.Format(StringTable.Get("ustr.promise.monster.lv"), StringTable.Get(monster.name), userMonster.lev);
	}
	private void UpdateCharacter()
	{
		if (mPromise == null) { return; }

		// 임시로 텍스쳐 이름으로 파일 이름 절대경로를 구성한다.
		string filePath = string.Format("UI/NPC/Src/{0}", mPromise.img);
		mTexCharacter.mainTexture = MonoBehaviourSingleton<ResourceManager>.instance.Load(filePath, typeof (Texture)) as Texture;
	}
	/// <summary>
	/// Only the first quest that has a user record, is unrewarded and is either in progress or
	/// finished gets a visible button; promiseBtnEnabled then forces every later row to Disable.
	/// Example: quest 0 rewarded, quest 1 at 2 of 5, quest 2 at 5 of 5 gives Disable with the
	/// completed mark, OnGoing, and Disable without the mark, so quest 2 becomes claimable only
	/// after quest 1 is rewarded.
	/// </summary>
	private void UpdateItems()
	{
		bool promiseBtnEnabled = false;
		for (int i = 0; i < 3; i++)
		{
			MsgQuest q = GameDataManager.instance.GetQuest(mPromise.quest_uids[i]);
			MsgUserQuest uq = UserDataManager.instance.GetUserQuest(mPromise.quest_uids[i]);

			DlgPromise_Item.ButtonState btnState = DlgPromise_Item.ButtonState.Disable;

			if (promiseBtnEnabled || (uq == null) || (uq.rewarded == true))
			{
				btnState = DlgPromise_Item.ButtonState.Disable;
			}
			else if (uq.count < q.goal_count)
			{
				btnState = DlgPromise_Item.ButtonState.OnGoing;
				promiseBtnEnabled = true;
			}
			else if (uq.count >= q.goal_count)
			{
				btnState = DlgPromise_Item.ButtonState.Enable;
				promiseBtnEnabled = true;
			}

			mItems[i].SetData(mPromise.quest_uids[i]);
			mItems[i].UpdateBtnState(btnState);
			// The completed mark appears both for a rewarded quest and for one the user has no
			// record of.
			mItems[i].UpdateCompleted((uq == null) || (uq.rewarded == true));
		}
	}
	private void UpdateComments()
	{
		for (int i = 0; i < 3; i++)
		{
			mLblComments[i].text = StringTable.Get(mPromise.comment_uids[i]);
			mLblComments[i].ShrinkContentWithHeight(42);
		}
	}


	/// <summary>
	/// Walks the received quest uids in order and stops at the first one with a package uid above
	/// zero; that case sends a check request and leaves closing to OnPacketRspPromisePackageCheck,
	/// while zero closes at once.
	/// </summary>
	private void OnBtnPromiseClose()
	{
		uint promisePackageUid = 0;
		foreach (uint questUid in mReceivedPromiseQuestUid)
		{
			promisePackageUid = DlgPromise_Package.GetPromisPackageUid(questUid);
			if (promisePackageUid > 0)
			{
				break;
			}
		}
		if (promisePackageUid > 0)
		{
			Client.instance.RequestPromisePackageCheck(promisePackageUid);
		}
		else
		{
			OnBtnClose();
		}
	}

	/// <summary>
	/// 프라미스 퀘스트의 보상으로 받은 "프로필 아이콘" 및 "이모티콘"은 MessageBand 에서만 보여진다. (현재, 2016-09)
	/// 프리오리티 맞는 팝업은 아님.
	/// </summary>
	void CreateMessageBandByQuest(MsgQuest q)
	{
		DlgMessageBand dlgMB = Dialog.Create<DlgMessageBand>();

		if (q != null && dlgMB != null)
		{
			// 타이틀 및 메시지 생성
			var goLoad = MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Lobby/PackageShop/PackageReward_Icon_with_effect", null);
			GameObject goIconEffect = GameObject.Instantiate<GameObject>(goLoad as GameObject);

			if (goIconEffect != null)
			{
				string title = StringTable.Get("ustr.promise.reward.title");
				string desc = StringTable.Get("ustr.promise.kept");
				PackageReward_Icon_with_effect par = goIconEffect.GetComponent<PackageReward_Icon_with_effect>();
				par.SetData(q, null);
				dlgMB.SetData(title, desc, goIconEffect, false);
				// Dismissing the band is where the promise end check runs, so the end script
				// dialog can only follow the last reward popup.
				dlgMB.SetOnDialogMsg = ( (string dlgMsg) =>
				{
					CheckPromiseEnd();
				} );
			}
		}
	}

	public void OnPacketRspQuestReward(HttpResponseCode httpCode, Result resCode, RspQuestReward rsp)
	{
		// A successful response that arrives while this dialog is inactive falls into the error
		// branch below.
		if (Check.IsRspOk(httpCode, resCode) == true && NGUITools.GetActive(this))
		{
			MsgQuest q = GameDataManager.instance.GetQuest(rsp.quest_uid);

			// A monster, rune or skill book reward shows its own dialog first and opens the
			// message band from that dialog's callback; any other reward opens the band directly.
			// Only the first non-null of the three is shown.
			if (rsp.user_monster != null)
			{
				QuestHelper.ShowUserMonsterDlg(rsp.user_monster, () =>
				{ 
					CreateMessageBandByQuest(q);
				});
			}
			// 룬 퀘스트 리워드
			else if (rsp.user_rune != null)
			{
				QuestHelper.ShowRuneRecvDlg(rsp.user_rune, () =>
					{ 
						CreateMessageBandByQuest(q);
					});
			}
			// 스킬북 퀘스트 리워드
			else if (rsp.skill_book != null)
			{
				QuestHelper.ShowSkillBookDlg(rsp.skill_book, () =>
					{ 
						CreateMessageBandByQuest(q);
					});
			}
			else
			{
				CreateMessageBandByQuest(q);
			}

			// Refresh runs right away, not after the popups, so the row buttons change while the
			// reward dialogs are still open.
			Refresh();
			mReceivedPromiseQuestUid.Add(rsp.quest_uid);
		}
		else
		{
			// INVENTORY_SOUL_STONE_FULL 인벤토리 용량 부족
			if (resCode == Result.INVENTORY_SOUL_STONE_FULL)
			{
				DlgMessageBox.Create(StringTable.Get("ustr.soulstone.inventory.full"), DlgMessageBox.MsgBoxType.Confirm);
			}
			else
			{
				Utils.ShowCommonErrorDialog(resCode);
			}
		}
	}

	public void OnPacketRspPromisePackageCheck(HttpResponseCode httpCode, Result resCode, RspPromisePackageCheck rsp)
	{
		if (Check.IsRspOk(httpCode, resCode) == true)
		{
			var dlgPromisePackage = Dialog.Create<DlgPromise_Package>();
			dlgPromisePackage.SetData(rsp.shop_item_uid);
			// When the package dialog reports back, the lobby's gift/friend badges are refreshed,
			// but only if the current scene is a LobbyScene.
			dlgPromisePackage.SetOnDialogMsg = (string dlgMsg) =>
			{
				LobbyScene ls = SceneManager.Scene as LobbyScene;
				if (ls != null)
				{
					ls.RefreshBadges(LobbyScene.BadgeRefresh.GiftFriendNotify);
				}
			};
		}
		else
		{
			// ERROR_NO_ENABLED_PROMISE is dropped without a message.
			if (resCode != Result.ERROR_NO_ENABLED_PROMISE)
			{
				Utils.ShowCommonErrorDialog(resCode);
			}
		}
		// Runs for success and failure alike, so the promise dialog always closes once the package
		// check answers.
		OnBtnClose();
	}
}
