using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A monster's skill detail, opened from a touch on a monster that the player only reads (an
/// enemy's deck, a preview) or from its skill icon: the monster's name, its leader skill, its
/// default and active skills, and the skills it learns beyond (passive and active), each by name.
/// </summary>
public class DlgSkillDetail : Dialog
{
	public static string Path = "UI/Common/DlgSkillDetail";

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	/// <summary>The skills of a monster the player does not own yet (its leader skill at its base form).</summary>
	public void SetData(MsgMonster monster)
	{
		SetData(new MsgUserMonster { monster_uid = monster.uid });
	}

	public void SetData(MsgUserMonster userMonster)
	{
		MsgMonster monster = GameDataManager.instance.GetMonster(userMonster.monster_uid);
		string name;
		string desc;
		if (!userMonster.GetLeaderSkillTxt(out name, out desc))
		{
			name = string.Empty;
			desc = StringTable.Get("ustr.dlg.ready.to.battle.no.leader.skill.name");
		}
		GetDialogChild("Contents/Name").GetComponent<UILabel>().text = StringTable.Get(monster.name);
		GetDialogChild("Contents/LeaderSkill/TxtName").GetComponent<UILabel>().text = name;
		GetDialogChild("Contents/LeaderSkill/TxtDesc").GetComponent<UILabel>().text = desc;
		SetSkill("Contents/DefaultSkill", GameDataManager.instance.GetMonsterSkill(monster.default_skill));
		SetSkill("Contents/ActiveSkill", GameDataManager.instance.GetMonsterSkill(monster.active_skill));
		SetBeyondSkill("Contents/DefaultSkillBeyond", GameDataManager.instance.GetStatusEffect(monster.default_skill_status_effect_beyond));
		SetBeyondSkill("Contents/ActiveSkillBeyond", GameDataManager.instance.GetStatusEffect(monster.active_skill_status_effect_beyond));
	}

	private void SetSkill(string path, MsgMonsterSkill skill)
	{
		NGUITools.SetActive(GetDialogChild(path).gameObject, skill != null);
		if (skill != null)
		{
			GetDialogChild(path + "/Name").GetComponent<UILabel>().text = StringTable.Get(skill.name);
		}
	}

	private void SetBeyondSkill(string path, MsgStatusEffect se)
	{
		NGUITools.SetActive(GetDialogChild(path).gameObject, se != null);
		if (se != null)
		{
			GetDialogChild(path + "/Name").GetComponent<UILabel>().text = StringTable.Get(se.name);
		}
	}
}
