/*
 * Acts as a pause between scenes. Callers set the target scene and retry flag through SetNextScene
 * before switching here, and Start moves on after fadeTime. When going to battle in retry mode, it
 * first re-sends the battle start request that matches the current battle type. OnPacketRspRecved
 * then moves on after fadeTime only on a successful battle start reply, and otherwise returns to
 * the lobby.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;
using Clover;

public class LoadingScene : BaseScene
{
	static bool RetryMode = false;
	public float fadeTime = 2.0f;

	static string NextScene = SceneName.BattleScene;
	/// <summary>
	/// These fields are static, so the values carry across scene loads until the next call.
	/// </summary>
	public static void SetNextScene(string nextScene, bool retryMode)
	{
		NextScene = nextScene;
		RetryMode = retryMode;
	}

	void MoveToNext()
	{
		SceneManager.switchScene(NextScene);
	}

	protected override void Start()
	{
		base.Start();

		if (NextScene == SceneName.BattleScene)
		{
			if (true == RetryMode)
			{
				MsgMonsterSlotData SelectedMonsterSlot = UserDataManager.instance.SelectedMonsterSlot;
				BattleType type = BattleDataManager.instance.CurrBattleStageInfo.CurrBattleType;

				if (GameDataManager.IsStory( type ))
					Client.instance.RequestScenarioBattleStart(SelectStageScene.ShowDlgReadyGame_NextSubStageId, BattleDataManager.instance.StageDifficulty, SelectedMonsterSlot);
				else if (GameDataManager.IsDungeon(type))
					Client.instance.RequestDungeonBattleStart(type, SelectStageScene.ShowDlgReadyGame_NextSubStageId, SelectedMonsterSlot);
				else if (GameDataManager.IsFriendDungeon(type))
					Client.instance.RequestFriendDungeonBattleStart(BattleDataManager.instance.FriendDungeonId, BattleDataManager.instance.Friend_Dungeon_type, BattleDataManager.instance.FindUserId, SelectedMonsterSlot);
			}
			else
			{
				Invoke("MoveToNext", fadeTime);
			}
		}
		InitCompleted();
	}

	public void OnPacketRspRecved(Clover.HttpResponseCode httpCode, Protocol.Result resCode, object rsp)
	{
		System.Type type = rsp.GetType();
		if (type == typeof(RspBattleStart))
		{
			if (Check.IsRspOk(httpCode, resCode))
			{
				Invoke("MoveToNext", fadeTime);
			}
			else
			{
				SceneManager.switchScene(SceneName.LobbyScene);
			}
		}
	}
}
