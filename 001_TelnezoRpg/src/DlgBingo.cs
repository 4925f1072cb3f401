using Protocol;
using TelnezoRpg;

/// <summary>
/// The daily bingo that the lobby's bingo notice opens: how many of the set's bingos the user has
/// made, and a note when the server has changed the board for a new one.
/// </summary>
public class DlgBingo : Dialog
{
	static public string Path = "UI/Lobby/Bingo/DlgBingo";

	/// <summary>The server has changed the user's bingo board (its is_bingo_change).</summary>
	public bool IsBingoChange { get; set; }

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	public void SetData(MsgUserBingoData userBingoData)
	{
		MsgBingoSeason season = GameDataManager.instance.GetBingoSeason(userBingoData.bingo_season_uid);
		MsgBingoSetData bingoSet = season != null ? GameDataManager.instance.GetBingoSetData(season.bingo_uid_normal, (int)userBingoData.bingo_set) : null;
		GetDialogChild("Top/TxtCount").GetComponent<UILabel>().text = bingoSet != null
			? string.Format(StringTable.Get("ustr.count"), userBingoData.bingo_phase - 1, bingoSet.bingo_max_count) : string.Empty;
		UILabel change = GetDialogChild("Top/TxtChange").GetComponent<UILabel>();
		change.text = StringTable.Get("ustr.bingo.change");
		NGUITools.SetActive(change.gameObject, IsBingoChange);
	}
}
