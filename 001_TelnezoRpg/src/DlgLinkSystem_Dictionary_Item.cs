/*
 * A row of the link bonus dictionary that shows one bonus's name, target, bonus text, monster
 * count and new marker, plus an icon derived from its type and sub-type value. SetData loads the
 * bonus by uid and redraws. Only secret bonuses accept icon taps, which open a hint popup, or show
 * a toast when no hint text exists.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System;

public class DlgLinkSystem_Dictionary_Item : MonoBehaviour
{
  
    private const string SPRITE_NAME = "synergy_icon_";

    private UILabel mLbTitle;
    private UILabel mLbTarget;
    private UILabel mLbBonus;
    private UILabel mLbMonsterCount;

    private UISprite mSpIcon;

    private Transform mTrNew;
    private UIButton mBtnIcon;

    private MsgLinkBonus mLinkBonusItem;

    private void Awake()
    {
        mLbTitle = transform.Find("Title").GetComponent<UILabel>();
        mLbTarget = transform.Find("TxtTarget").GetComponent<UILabel>();
        mLbBonus = transform.Find("TxtBonus").GetComponent<UILabel>();
        mLbMonsterCount = transform.Find("Count/Txt").GetComponent<UILabel>();

        mSpIcon = transform.Find("BtnIcon/Icon").GetComponent<UISprite>();

        mBtnIcon = transform.Find("BtnIcon").GetComponent<UIButton>();
        mTrNew = transform.Find("New");

        this.SetBtnHandler("BtnIcon", "OnBtnIcon");
    }

    public void SetData(uint uid)
    {
        mLinkBonusItem = GameDataManager.instance.GetLinkBonusItem(uid);

        Refresh();
    }

    private void Refresh()
    {
        // Only secret bonuses make the icon touchable, matching the check in OnBtnIcon.
        mBtnIcon.isTouchEnabled = mLinkBonusItem.link_bonus_type == MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET;

        mLbTitle.text = StringTable.Get(mLinkBonusItem.name);
        mLbTitle.ShrinkContentWithHeight(42);

        NGUITools.SetActive(mTrNew.gameObject, mLinkBonusItem.new_tag);

        mLbTarget.text = StringHelper.GetStringForLinkBonusTaget(mLinkBonusItem.target);
        mLbBonus.text = StringHelper.GetStringForLinkBonusDesc(mLinkBonusItem);
        mLbBonus.ShrinkContentWithHeight(42);

        string spriteName = string.Empty;
        // The sprite name is the prefix plus the sub-type value's text, and gender and stat drop
        // their enum prefixes. For example, a gender value named Mon_Gender_Type_X becomes
        // synergy_icon_X, then synergy_icon_x after lowercasing below.
        switch (mLinkBonusItem.link_bonus_type)
        {
            //속성
            case MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT:
                spriteName = SPRITE_NAME + mLinkBonusItem.sub_type_value.element;
                break;
            //진화여부
            case MsgLinkBonus.LinkBonusType.LB_TYPE_EVOLUTION:
                spriteName = SPRITE_NAME + mLinkBonusItem.sub_type_value.evolution;
                break;
            //성별
            case MsgLinkBonus.LinkBonusType.LB_TYPE_GENDER:
                spriteName = SPRITE_NAME + mLinkBonusItem.sub_type_value.gender.ToString().Replace("Mon_Gender_Type_", string.Empty);
                break;
            //능력치
            case MsgLinkBonus.LinkBonusType.LB_TYPE_STAT:
                spriteName = SPRITE_NAME + mLinkBonusItem.sub_type_value.stat_type.ToString().Replace("MS_", string.Empty);
                break;
            //히든
            case MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET:
                spriteName = SPRITE_NAME + "hidden";
                break;
        }

        // An unmatched type leaves the name empty and the current sprite unchanged; otherwise any
        // ME_ text is removed and the whole name is lowercased.
        if (spriteName != string.Empty)
        {
            mSpIcon.spriteName = spriteName.Replace("ME_", string.Empty).ToLower();
        }

        // A count of 3 is shown as "x 3".
        mLbMonsterCount.text = string.Format("x {0}", mLinkBonusItem.monster_count.ToString());
    }

    private void OnBtnIcon()
    {
        if (mLinkBonusItem.link_bonus_type == MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET)
        {
            string hint = StringTable.Get(mLinkBonusItem.hint);
            // An empty hint lookup shows a toast instead of the hint dialog.
            if (string.IsNullOrEmpty(hint))
            {
                Toast.Show(StringTable.Get("ustr.link.bonus.dic.notice.3"));
            }
            else
            {
                DlgLinkSystem_Dictionary_Hint dialog = Dialog.Create<DlgLinkSystem_Dictionary_Hint>(false);
                dialog.SetLinkBonus(mLinkBonusItem);
            }
        }
    }
}
