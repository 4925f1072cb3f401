using System;
using Protocol;
using TelnezoRpg;

/// <summary>
/// What the quest and mission screens share: asking for a quest's reward, the quest's shortcut to where
/// it is played, and the boxes that show a reward monster or rune before the screen goes on.
/// </summary>
public static class QuestHelper
{
	public static void RequestQuestReward(uint questUid)
	{
		Client.instance.RequestQuestReward(questUid);
	}

	/// <summary>
	/// Goes to the quest's stage when it has one and returns the scene it switches to; a quest without
	/// a stage is played from the lobby.
	/// </summary>
	public static string MoveQuestShortCut(MsgQuest quest)
	{
		if (quest.shortcut && quest.shortcut_stage_uid > 0)
		{
			SelectStageScene.ShowDlgReadyGame_NextStageId = quest.shortcut_stage_uid;
			SceneManager.switchScene(SceneManager.SceneSelectStage);
			return SceneManager.SceneSelectStage;
		}
		return SceneManager.SceneLobby;
	}

	public static void ShowUserMonsterDlg(MsgUserMonster userMonster, Action onClosed = null)
	{
		MsgMonster monster = GameDataManager.instance.GetMonster(userMonster.monster_uid);
		ShowRewardBox(string.Format(StringTable.Get("ustr.quest.reward.monster"), StringTable.Get(monster.name)), onClosed);
	}

	public static void ShowRuneRecvDlg(MsgUserRune userRune, Action onClosed = null)
	{
		MsgRune rune = GameDataManager.instance.GetRune(userRune.rune_uid);
		ShowRewardBox(string.Format(StringTable.Get("ustr.quest.reward.rune"), StringTable.Get(rune.name)), onClosed);
	}

	/// <summary>A reward skill book: the book of its monster.</summary>
	public static void ShowSkillBookDlg(MsgUserMonsterSkillBook skillBook, Action onClosed = null)
	{
		MsgMonster monster = GameDataManager.instance.GetMonster(skillBook.root_monster_uid, true);
		ShowRewardBox(string.Format(StringTable.Get("ustr.quest.reward.skillbook"), monster != null ? StringTable.Get(monster.name) : string.Empty), onClosed);
	}

	private static void ShowRewardBox(string msg, Action onClosed)
	{
		DlgMessageBox.Create(msg, DlgMessageBox.MsgBoxType.Confirm).SetOnDialogMsg = (string dlgMsg) =>
		{
			if (onClosed != null) onClosed();
		};
	}
}
