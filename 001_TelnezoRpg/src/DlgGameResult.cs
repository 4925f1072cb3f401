using Protocol;
using TelnezoRpg;

/// <summary>
/// The result screen at the end of a battle: win or loss as the server answered the end, and
/// the way back to the lobby.
/// </summary>
public class DlgGameResult : Dialog
{
	public static string Path = "UI/GameResult/DlgGameResult";

	/// <summary>How the battle ended.</summary>
	public class BattleEndInfo
	{
		public BattleType battleType;
		public bool isWin;
	}

	public BattleEndInfo CurrBattleEndInfo { get; private set; }

	/// <summary>The depth of the camera that draws the result's effects, against the dialogs' depths.</summary>
	public static int EffectCameraDepth { get; private set; }

	public static void SetDepthForEffectCamera(int depth)
	{
		EffectCameraDepth = depth;
	}

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnLobby", "OnBtnLobby");
	}

	public void SetData(BattleEndInfo info)
	{
		CurrBattleEndInfo = info;
		GetDialogChild("TxtResult").GetComponent<UILabel>().text = StringTable.Get(info.isWin ? "ustr.battle.result.win" : "ustr.battle.result.lose");
	}

	private void OnBtnLobby()
	{
		SceneManager.switchScene(SceneManager.SceneLobby);
	}
}
