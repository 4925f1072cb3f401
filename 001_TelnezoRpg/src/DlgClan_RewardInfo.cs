using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The rewards of a clan battle's ranking: the reward grades and the rank tiers of the game data,
/// one row each. SetData runs before the first refresh.
/// </summary>
public class DlgClan_RewardInfo : Dialog
{
	public static string Path = "UI/Clan/DlgClan_RewardInfo";

	private List<uint> mGrades = new List<uint>();
	private List<uint> mTiers = new List<uint>();
	private ClanBattleType mBattleType;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	public void SetData(List<uint> grades, List<uint> tiers, ClanBattleType battleType)
	{
		mGrades = grades;
		mTiers = tiers;
		mBattleType = battleType;
	}

	protected override void OnDialogRefresh()
	{
		GetDialogChild("Title").GetComponent<UILabel>().text = StringTable.Get(mBattleType == ClanBattleType.ClanVs ? "ustr.clan.vs.reward.info" : "ustr.clan.reward.info");
		FillList("Grades/ScrollView", mGrades);
		FillList("Tiers/ScrollView", mTiers);
	}

	private void FillList(string path, List<uint> rows)
	{
		GetDialogChild(path).GetComponent<UIInfiniteTableView>().Init(rows.Count, (item, index) =>
		{
			item.Target.transform.Find("Txt").GetComponent<UILabel>().text = rows[index].ToString();
		});
	}
}
