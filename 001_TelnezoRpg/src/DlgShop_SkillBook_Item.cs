/*
 * A list cell that finds its Icon and Name children in Awake and, in SetData, fills them with the
 * skill book icon and localised name of the monster with the given uid, leaving the cell unchanged
 * when no monster is found.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgShop_SkillBook_Item : MonoBehaviour {
    private UISprite mSpIcon;
    private UILabel mLblName;

    private void Awake()
    {
        var t = transform;
        mSpIcon = t.Find("Icon").GetComponent<UISprite>();
        mLblName = t.Find("Name").GetComponent<UILabel>();
    }

    public void SetData(uint uid)
    {
        var msgMonster = GameDataManager.instance.GetMonster(uid);
        if(msgMonster != null)
        {
            mSpIcon.spriteName = StringHelper.GetSkillBookIconName(GameDataManager.instance.GetSkillBookGrade(msgMonster.root_monster_uid), msgMonster.born_grade);
            mLblName.text = StringTable.Get(msgMonster.name);
        }
    }
}
