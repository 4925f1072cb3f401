using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The result screen at the end of a battle: win or loss as the server answered the end, and
/// the way back to the lobby (its button, or the back key). After a gold dungeon battle its panel shows the gold won, after a found friend
/// dungeon won the soul stone found; after a story or
/// dungeon battle the retry button (its energy price) starts the same battle again through the loading
/// scene.
/// </summary>
public class DlgGameResult : Dialog
{
	public static string Path = "UI/GameResult/DlgGameResult";

	/// <summary>How the battle ended.</summary>
	public class BattleEndInfo
	{
		public BattleType battleType;
		public bool isWin;
		public List<MsgBattleRewardInfo> rewards_delta = new List<MsgBattleRewardInfo>();
	}

	public BattleEndInfo CurrBattleEndInfo { get; private set; }

	/// <summary>The depth of the camera that draws the result's effects, against the dialogs' depths.</summary>
	public static int EffectCameraDepth { get; private set; }

	public static void SetDepthForEffectCamera(int depth)
	{
		EffectCameraDepth = depth;
	}

	/// <summary>Where the results' effects are placed: the 3D root, which the effect camera draws.</summary>
	public static UnityEngine.Transform UIEffectRoot
	{
		get { return GlobalGOHolder.ThreeDRoot.transform; }
	}

	/// <summary>The effect made under root at its origin, in that scale; null without a prefab.</summary>
	public static UnityEngine.GameObject InstantiateEffect(UnityEngine.GameObject prefab, UnityEngine.Transform root, UnityEngine.Vector3 scale)
	{
		if (prefab == null)
		{
			return null;
		}
		UnityEngine.GameObject go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab);
		go.transform.parent = root;
		go.transform.localPosition = UnityEngine.Vector3.zero;
		go.transform.localScale = scale;
		return go;
	}

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnLobby", "OnBtnLobby");
	}

	public void SetData(BattleEndInfo info)
	{
		CurrBattleEndInfo = info;
		GetDialogChild("TxtResult").GetComponent<UILabel>().text = StringTable.Get(info.isWin ? "ustr.battle.result.win" : "ustr.battle.result.lose");

		BattleStageInfo stage = BattleDataManager.instance.CurrBattleStageInfo;
		MsgDungeonSubStage gold = GameDataManager.instance.GetGoldDungeonSubStage();
		DlgGameResultPanel_Panel3_GoldDungeon goldPanel = GetDialogChild("Panel3_GoldDungeon").GetComponent<DlgGameResultPanel_Panel3_GoldDungeon>();
		goldPanel.SetParent(this);
		bool showGold = gold != null && stage.SubStageUid == gold.uid && goldPanel.IsEnableToShow();
		NGUITools.SetActive(goldPanel.gameObject, showGold);
		if (showGold)
		{
			goldPanel.StartPanel();
		}

		// A found friend dungeon won: its target monster's soul stone, until touched.
		if (info.isWin && info.battleType == BattleType.FriendDungeon)
		{
			GetDialogChild("Panel5/FindFriendDungeon").GetComponent<DlgGameResult_Panel5_FindFriendDungeon>().Show(GameDataManager.instance.GetDungeonStage(BattleDataManager.instance.FriendDungeonId));
		}

		bool retry = GameDataManager.IsStory(info.battleType) || GameDataManager.IsDungeon(info.battleType) || GameDataManager.IsFriendDungeon(info.battleType);
		MsgDungeonSubStage subStage = GameDataManager.instance.GetDungeonSubStage(stage.SubStageUid);
		DlgGameResult_Panel5_Button btnRetry = GetDialogChild("Panel5/BtnRetry").GetComponent<DlgGameResult_Panel5_Button>();
		NGUITools.SetActive(btnRetry.gameObject, retry);
		btnRetry.SetData(DlgGameResult_Panel5_Button.Type.Price1, SpecialUid.Energy, subStage != null ? subStage.required_energy : 0, SpecialUid.STARCHIP, 0, go => OnBtnRetry());
	}

	/// <summary>The result's effects stop once a panel of the result shows.</summary>
	public void PopEffects(UnityEngine.GameObject panel)
	{
		NGUITools.SetActive(GetDialogChild("Effects").gameObject, false);
	}

	public void ShowPanelBg(bool show)
	{
		NGUITools.SetActive(GetDialogChild("PanelBg").gameObject, show);
	}

	public void ShowPanelResult(bool show)
	{
		NGUITools.SetActive(GetDialogChild("PanelResult").gameObject, show);
	}

	public void ShowPanelEffect(int index, bool show)
	{
		NGUITools.SetActive(GetDialogChild("PanelEffect" + index).gameObject, show);
	}

	/// <summary>The same battle again with the same team: the loading scene asks the server to start it.</summary>
	private void OnBtnRetry()
	{
		LoadingScene.SetNextScene(SceneName.BattleScene, true);
		SceneManager.switchScene(SceneManager.SceneLoading);
	}

	private void OnBtnLobby()
	{
		SceneManager.switchScene(SceneManager.SceneLobby);
	}

	/// <summary>The back key leaves the result as its lobby button does (the gold dungeon's panel takes it first).</summary>
	protected override void OnBtnClose()
	{
		OnBtnLobby();
	}
}
