/*
 * Shows a dialog saying the player's current mission is cleared, names the quest, and sends the
 * reward button to the mission panel. SetData must run first to fill the labels. OnBtnReward
 * either opens the mission dialog in the current lobby or sets static flags so it opens after
 * switching to the lobby.
 */
using UnityEngine;

using TelnezoRpg;
using Protocol;

public class DlgMission_Complete : Dialog
{
	public static string Path = "UI/Lobby/Mission/DlgMission_Complete";

	MsgUserQuest mUserQuest;
	MsgQuest mQuest;

	UILabel mLbNPCName;
	UILabel mLbQuestDesc;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("TextBox/Button/BtnClose", "OnBtnClose");
		SetDialogBtnHandler("TextBox/Button/BtnReward", "OnBtnReward");

		mLbNPCName = GetDialogChild("LeftName/Name").GetComponent<UILabel>();
		mLbQuestDesc = GetDialogChild("TextBox/Text").GetComponent<UILabel>();
	}

	public void SetData(MsgUserQuest uq)
	{
		mUserQuest = uq;
		mQuest = GameDataManager.instance.GetQuest(uq.quest_uid);

		mLbNPCName.text = StringTable.Get("str.name.npc.mission");

		// Line breaks in the quest description become spaces before the text is put into the
		// cleared-dialog format string.
		string replaceStr = Utils.ReplaceNewLine(StringTable.Get(mQuest.desc), " ");
		mLbQuestDesc.text = string.Format ( StringTable.Get("ustr.dlg.mission.cleared.dialog"),  replaceStr );
	}

	void OnBtnReward()
	{
		UserDataManager.instance.MissionComplete = false;
		if(SceneManager.CurrScene == "LobbyScene")
		{
			LobbyScene.ShowPanel = LobbyScene.PanelType.None;
			LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
			if(lobbyScene != null) lobbyScene.OnMissionDialogByExternal();
		}
		else
		{
			// Static fields outlive the scene switch. The stage-select flags are reset and
			// LobbyScene.ShowPanel is set to Mission before the lobby loads.
			SelectStageScene.ShowPanel = SelectStageScene.PanelType.None;
			DlgDungeon.PanelType panelType = DlgDungeon.PanelType.AllDay;
			SelectStageScene.ShowDungeonSubStagePanel = panelType;
			SelectStageScene.ShowDlgReadyGame_NextStageId = 0;
			SelectStageScene.ShowDlgReadyGame_NextSubStageId = 0;
			SelectStageScene.ShowDlgReadyGame_FriendDungeonFindHistoryId = 0;

			LobbyScene.ShowPanel = LobbyScene.PanelType.Mission;

			SceneManager.switchScene("LobbyScene");
		}
	}
}
