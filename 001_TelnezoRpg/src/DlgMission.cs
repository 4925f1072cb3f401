/*
 * Shows one mission chapter in a lobby dialog and lets the player page to the chapters on either
 * side. SetData turns a quest uid into its quest and chapter. Refresh then fills the title, the
 * arrow buttons and the embedded DlgMission_Content. Paging calls SetData again with the first
 * mission of the other chapter. Quest update and reward responses either move the dialog to the
 * user's current mission or close it.
 */
using UnityEngine;

using TelnezoRpg;
using Protocol;

public class DlgMission : Dialog
{
	public static string Path = "UI/Lobby/Mission/DlgMission";
	
	/// <summary>
	/// The quest the dialog was opened for. After paging, this is the first mission of the shown
	/// chapter, so the next quest response may jump back to the user's own mission.
	/// </summary>
	MsgQuest mQuest = null;
	uint mMissionChapter = 0;

	UILabel mLbTitle;
	UIButton mBtnLeft;
	UIButton mBtnRight;

	System.Collections.Generic.List<uint> mPrevMissions;
	System.Collections.Generic.List<uint> mNextMissions;

	DlgMission_Content mCurrentContent;
	
	protected override void OnDialogInit()
	{
		// Handlers are bound by method name, so renaming OnBtnLeft or OnBtnRight breaks these
		// buttons.
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("BtnLeft", "OnBtnLeft");
		SetDialogBtnHandler("BtnRight", "OnBtnRight");
		
		mLbTitle = GetDialogChild("Title/TxtTitle").GetComponent<UILabel>();
		mBtnLeft = GetDialogChild("BtnLeft").GetComponent<UIButton>();
		mBtnRight = GetDialogChild("BtnRight").GetComponent<UIButton>();

		mCurrentContent = GetDialogChild("Content/Current").GetComponent<DlgMission_Content>();
		mCurrentContent.SetOnClose = () => {
			OnBtnClose();
		};
	}

	public void SetData(uint questUid)
	{
		mQuest = GameDataManager.instance.GetQuest(questUid);
		mMissionChapter = GameDataManager.instance.GetMissionChapter(questUid);

		Refresh();
	}

	void Refresh()
	{
		mLbTitle.text = string.Format(StringTable.Get("ustr.lobby.mission.chapter.title"), mMissionChapter);

		mPrevMissions = GameDataManager.instance.GetMissions(mMissionChapter - 1);

		// An arrow is enabled only when GetMissions returns a list for that chapter. OnBtnLeft and
		// OnBtnRight read these lists, so they can only be clicked when the list is not null.
		mBtnLeft.isEnabled = (mPrevMissions != null);

		mNextMissions = GameDataManager.instance.GetMissions(mMissionChapter + 1);
		mBtnRight.isEnabled = (mNextMissions != null);


		System.Collections.Generic.List<uint> missions =
			GameDataManager.instance.GetMissions(mMissionChapter);

		mCurrentContent.SetData(missions, mQuest);
	}

	void OnBtnLeft()
	{
		if(mPrevMissions.Count > 0)
		{
			SetData(mPrevMissions[0]);
		}
	}

	void OnBtnRight()
	{
		if(mNextMissions.Count > 0)
		{
			SetData(mNextMissions[0]);
		}
	}

	public void OnPacketRspRecved(Clover.HttpResponseCode httpCode, Protocol.Result resCode, object rsp)
	{
		if(Clover.Check.IsRspOk(httpCode, resCode)){
			System.Type t = rsp.GetType();

			if(t == typeof(RspQuestUpdate) || t == typeof(RspQuestReward)){

				if(UserDataManager.instance.IsUserMissionAllClear)
				{
					Toast.Show(StringTable.Get("ustr.lobby.mission.all.cleared"));
					mQuest = null;
					this.OnBtnClose();
				}
				else if(mQuest != null)
				{
					// For example, claiming the viewed mission's reward can move UserMission to
					// another quest uid. SetData then reloads with that quest and its chapter.
					MsgUserQuest tempMissionQuest = UserDataManager.instance.UserMission;
					if(tempMissionQuest != null && mQuest.uid != tempMissionQuest.quest_uid)
					{
						SetData(UserDataManager.instance.UserMission.quest_uid);
					}
				}
				else 
				{
					this.OnBtnClose();
				}
			}
		}
	}
}
