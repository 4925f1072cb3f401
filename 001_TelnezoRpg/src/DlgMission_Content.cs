/*
 * Fills eight mission slots for one chapter and handles claiming a mission's reward. DlgMission
 * passes in the chapter's missions and its quest, and each slot reports reward and shortcut clicks
 * back here. A reward response for that quest first shows any monster or rune received. It then
 * plays an NPC talk or shows a toast, and after that may show a review prompt, in that order.
 */
using UnityEngine;

using TelnezoRpg;
using Protocol;

public class DlgMission_Content : MonoBehaviour
{
	public delegate void OnDeleClose();
	public OnDeleClose SetOnClose;

	static int ITEM_COUNT = 8;
	System.Collections.Generic.List<DlgMission_Item> mItems = new System.Collections.Generic.List<DlgMission_Item>();
	System.Collections.Generic.List<uint> mMissions;
	MsgQuest mCurrentMissionQuest = null;
	
	void Awake()
	{
		for(int i = 0; i < ITEM_COUNT; ++i)
		{
			// Slots are found by the child names Item1 to Item8, so the hierarchy needs one child
			// for each index.
			mItems.Add(transform.Find( string.Format("Item{0}", i + 1) ).GetComponent<DlgMission_Item>());
			mItems[i].SetOnReward = (uint uqid) => {
				RequestQuestReward(uqid);
			};
			mItems[i].SetOnDirect = (MsgQuest quest) => {
				OnBtnDirect(quest);
			};
		}

		// Hiding the object at the end of Awake also unregisters the packet handler. SetData shows
		// it again, which registers the handler through OnEnable.
		NGUITools.SetActive(gameObject, false);
	}

	void OnEnable()
	{
		// Responses reach this component only while it is enabled.
		Client.instance.RegisterPacketHandler(this, 10);
	}
	
	void OnDisable()
	{
		Client.instance.UnregisterPacketHandler(this);
	}

	public void SetData(System.Collections.Generic.List<uint> missions, MsgQuest missionQuest)
	{
		mMissions = missions;
		mCurrentMissionQuest = missionQuest;

		for(int i = 0; i < ITEM_COUNT; ++i)
		{
			// missions must hold at least ITEM_COUNT entries. The second flag is false for i = 3
			// and i = 7 (every fourth slot) and true otherwise. The third flag is true only for
			// the last slot.
			mItems[i].SetData(missions[i], (i + 1) % (ITEM_COUNT / 2) == 0 ? false : true, (i == ITEM_COUNT - 1) );
		}

		NGUITools.SetActive(gameObject, true);
	}

	void MoveQuestShortCut()
	{
		SetOnClose();
	}


	void OnBtnDirect(MsgQuest quest)
	{
		DlgMessageBox.Create(StringTable.Get(quest.desc), 
		                     StringTable.Get("ustr.dlg.quest.direct.link.desc.sub"), 
		                     StringTable.Get("ustr.scene.mission"), 
		                     DlgMessageBox.MsgBoxType.CancelableConfirm)
					.setOkButtonTitle(StringTable.Get("ustr.lobby.mission.direct.linked"))
		.SetOnDialogMsg = (string dlgMsg) => {
			if( DlgMessageBox.IsPositiveMsg(dlgMsg) ) {
				
				// quest move
				string moveSceneName = QuestHelper.MoveQuestShortCut(quest);
				if(moveSceneName.Equals("LobbyScene"))
				{
					// MoveQuestShortCut is called by name after 0.01 s and runs SetOnClose, which
					// DlgMission sets to close itself.
					Invoke("MoveQuestShortCut", 0.01f);
				}
			}
		};
	}
	
	
	
	void ShowNPCTalk(uint questUid)
	{
		MsgQuest completeQuest = GameDataManager.instance.GetQuest(questUid);
		if(completeQuest != null && completeQuest.talk_seq_uid > 0
		   && GameDataManager.instance.GetNPCTalkSequence(completeQuest.talk_seq_uid) != null)
		{
			NPCTalkManager.instance.PlayNPCTalkSequence(completeQuest.talk_seq_uid, () => {
				CheckReviewPopup(questUid);
			});
		}
		else
		{
			Toast.Show(StringTable.Get ("ustr.lobby.quest.completed.toast.msg"));
			CheckReviewPopup(questUid);
		}

		// This is cleared after the talk or the toast has been started, whichever branch ran.
		UserDataManager.instance.MissionComplete = false;
	}
	
	void CheckReviewPopup(uint questUid)
	{
		MsgUserMeta userMeta = UserDataManager.instance.GetUserMeta( UserMetaType.REVIEW_COUNT );
		// Any existing REVIEW_COUNT meta stops the review prompt.
		if(userMeta != null) return;
		
		//리뷰 기능 추가
		uint chapter = GameDataManager.instance.GetMissionChapter(questUid);
		System.Collections.Generic.List<uint> missions =
			GameDataManager.instance.GetMissions(chapter);
		
		// In chapter 1 the prompt follows the chapter's last mission. In other chapters it follows
		// the fourth one (index 3). A uid missing from a non-empty list gives -1, which matches
		// neither case.
		if(chapter == 1)
		{
			if(missions.IndexOf(questUid) == missions.Count - 1)
			{
				Dialog.Create<DlgMessageReviewBox>(false, null);
			}
		}
		else
		{
			if(missions.IndexOf(questUid) == 3)
			{
				Dialog.Create<DlgMessageReviewBox>(false, null);
			}
		}
	}
	
	void RequestQuestReward(uint questUid)
	{
		QuestHelper.RequestQuestReward(questUid);
	}

	
	public void OnPacketRspQuestReward(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspQuestReward rsp)
	{
		// Rewards for quests other than the one this content was given are ignored.
		if(rsp.quest_uid != mCurrentMissionQuest.uid) return;

		if(Clover.Check.IsRspOk(httpCode, resCode) && NGUITools.GetActive(this))
		{
			// A monster reward is shown before a rune is checked. The NPC talk starts only from
			// the popup's callback.
			if( rsp.user_monster != null )
			{
				//몬스터 출력 팝업
				QuestHelper.ShowUserMonsterDlg(rsp.user_monster, () => {
					ShowNPCTalk(rsp.quest_uid);
				});
			}
			else if( rsp.user_rune != null )
			{
				//룬 출력 팝업.
				QuestHelper.ShowRuneRecvDlg(rsp.user_rune, () => {
					ShowNPCTalk(rsp.quest_uid);
				});
			}
			else
			{
				ShowNPCTalk(rsp.quest_uid);
			}
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	public void OnPacketRspQuestUpdate(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspQuestUpdate rsp)
	{
		if(Clover.Check.IsRspOk(httpCode, resCode) && NGUITools.GetActive(this))
		{
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

}
