using Protocol;
using TelnezoRpg;

/// <summary>
/// The skills of a monster: its name, its default and active skills, and the skills it learns
/// beyond (passive and active), each by name.
/// </summary>
public class DlgSkillDetail : Dialog
{
    public static string Path = "UI/Lobby/MonsterInven/DlgSkillDetail";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    public void SetData(MsgUserMonster userMonster)
    {
        MsgMonster monster = GameDataManager.instance.GetMonster(userMonster.monster_uid);
        GetDialogChild("Title").GetComponent<UILabel>().text = StringTable.Get(monster.name);
        SetSkill("DefaultSkill", GameDataManager.instance.GetMonsterSkill(monster.default_skill));
        SetSkill("ActiveSkill", GameDataManager.instance.GetMonsterSkill(monster.active_skill));
        SetBeyondSkill("DefaultSkillBeyond", GameDataManager.instance.GetStatusEffect(monster.default_skill_status_effect_beyond));
        SetBeyondSkill("ActiveSkillBeyond", GameDataManager.instance.GetStatusEffect(monster.active_skill_status_effect_beyond));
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
