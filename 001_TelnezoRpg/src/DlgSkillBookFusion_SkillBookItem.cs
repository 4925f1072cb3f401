/*
 * Shows one fusion slot. SetData stores a skill book and its root monster, and UpdateSprite draws
 * the monster name and a grade-based book icon, or blanks the slot when the book is null.
 */
using UnityEngine;

using Protocol;
using TelnezoRpg;

public class DlgSkillBookFusion_SkillBookItem : MonoBehaviour
{
    MsgUserMonsterSkillBook mMonsterSkillBook;
    public MsgUserMonsterSkillBook MonsterSkillBook { get { return mMonsterSkillBook; } }

    MsgMonster mMonster;

    /// <summary>
    /// The atlas is cached in Awake so it can be restored after an empty slot sets it to null.
    /// </summary>
    UIAtlas mAtlas;
    UISprite mSpIcon;
    UILabel mLblName;

    private void Awake()
    {
        mSpIcon = this.transform.Find("Img").GetComponent<UISprite>();
        mAtlas = this.mSpIcon.atlas;
        mLblName = this.transform.Find("Name").GetComponent<UILabel>();
    }

    public void SetData(MsgUserMonsterSkillBook skillBookItem = null)
    {
        mMonsterSkillBook = skillBookItem;

        if (mMonsterSkillBook != null)
        {
            // mMonster is replaced only for a non-null book; the null branch in UpdateSprite does
            // not read it.
            mMonster = GameDataManager.instance.GetMonster(mMonsterSkillBook.root_monster_uid);
        }

        Refresh();
    }

    public void Refresh()
    {
        UpdateSprite();
    }

    void UpdateSprite()
    {
        if (mMonsterSkillBook != null)
        {
            mLblName.text = StringTable.Get(mMonster.name);
            mSpIcon.atlas = mAtlas;
            mSpIcon.spriteName = StringHelper.GetSkillBookIconName(GameDataManager.instance.GetSkillBookGrade(mMonster.root_monster_uid), mMonster.born_grade);
            mSpIcon.alpha = 1.0f;
            // All button state sprites are set to the icon, so hovering or pressing keeps showing
            // the book.
            var btn = GetComponentInChildren<UIButton>();
            btn.normalSprite = mSpIcon.spriteName;
            btn.hoverSprite = mSpIcon.spriteName;
            btn.pressedSprite = mSpIcon.spriteName;
        }
        else
        {
            mLblName.text = string.Empty;
            mSpIcon.atlas = null;
        }
    }
}
