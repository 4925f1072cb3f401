using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Shows a newly received random skill book: the book's icon and the name of its monster. A touch
/// closes it.
/// </summary>
public class DlgShop_NewRandomSkillBookRecved : Dialog
{
    public static string Path = "UI/Lobby/Shop/DlgShop_NewRandomSkillBookRecved";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("Touch/BtnTouch", "OnBtnClose");
    }

    public void SetRandomMonsterSkillBookDetail(MsgMonster monster)
    {
        GetDialogChild("SkillBook/Icon").GetComponent<UISprite>().spriteName = StringHelper.GetSkillBookIconName(GameDataManager.instance.GetSkillBookGrade(monster.root_monster_uid), monster.born_grade);
        GetDialogChild("SkillBook/TxtName").GetComponent<UILabel>().text = StringTable.Get(monster.name);
    }
}
