using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A monster's skill detail, opened from a touch on a monster that the player only reads (an
/// enemy's deck, a preview): the monster's name and its leader skill.
/// </summary>
public class DlgSkillDetail : Dialog
{
	public static string Path = "UI/Common/DlgSkillDetail";

	public void SetData(MsgUserMonster userMonster)
	{
		string name;
		string desc;
		if (!userMonster.GetLeaderSkillTxt(out name, out desc))
		{
			name = string.Empty;
			desc = StringTable.Get("ustr.dlg.ready.to.battle.no.leader.skill.name");
		}
		GetDialogChild("Contents/Name").GetComponent<UILabel>().text = StringTable.Get(GameDataManager.instance.GetMonster(userMonster.monster_uid).name);
		GetDialogChild("Contents/LeaderSkill/TxtName").GetComponent<UILabel>().text = name;
		GetDialogChild("Contents/LeaderSkill/TxtDesc").GetComponent<UILabel>().text = desc;
	}
}
