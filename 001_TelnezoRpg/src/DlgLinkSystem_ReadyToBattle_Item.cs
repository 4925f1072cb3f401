/*
 * One row of the pre-battle list, with the bonus text on the left and, on the right, up to eight
 * monster portraits joined by up to six link markers. SetData copies the monster ids and loads the
 * bonus. Refresh shows a portrait per id and picks which links appear. It resolves each id to the
 * player's own monster, a friend's monster or the slot's support monster, then fills the labels
 * and a hidden badge for secret bonuses.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System.Collections.Generic;

public class DlgLinkSystem_ReadyToBattle_Item : MonoBehaviour
{
    private UILabel mLbTitle;
    private UILabel mLbTarget;
    private UILabel mLbTargetTxt;
    private UILabel mLbBonus;

    private Transform mTrHidden;
    private UILabel mLbHidden;

    private Transform mTrRight;
    private Transform mTrContent;
    private UIMakeCenter mMcContent;

    private MsgMonsterSlotData mSlot;
    private MsgLinkBonus mLinkBonusItem;
    private List<MonsterItem> mMonsterItems = new List<MonsterItem>();
    private List<Transform> mTrLinks = new List<Transform>();

    private List<ulong> mMonseterUids = new List<ulong>();

    /// <summary>
    /// These match the monster_1..monster_8 and link_1..link_6 children that Awake looks up, and
    /// Refresh indexes both lists up to these counts.
    /// </summary>
    private int MAX_MONSTER_COUNT = 8;
    private int MAX_LINK_COUNT = 6;

    private void Awake()
    {
        Transform left = transform.Find("Left");

        mLbTitle = left.Find("Title").GetComponent<UILabel>();
        mLbTargetTxt = left.Find("Txt").GetComponent<UILabel>();
        mLbTarget = left.Find("TxtTarget").GetComponent<UILabel>();
        mLbBonus = left.Find("TxtBonus").GetComponent<UILabel>();

        mTrHidden = left.Find("Hidden");
        mLbHidden = mTrHidden.Find("Txt").GetComponent<UILabel>();

        mTrRight = transform.Find("Right");
        mTrContent = mTrRight.Find("Content");
        mMcContent = mTrContent.GetComponent<UIMakeCenter>();

        for (int i = 1; i <= MAX_MONSTER_COUNT; i++)
        {
            mMonsterItems.Add(mTrContent.Find("monster_" + i).GetComponent<MonsterItem>());

            if(i <= MAX_LINK_COUNT)
            {
                mTrLinks.Add(mTrContent.Find("link_" + i));
            }
        }
    }

    public void SetData(MsgMonsterSlotData slot, uint linkBonusUid, List<ulong> monseterUids)
    {
        mSlot = slot;
        mLinkBonusItem = GameDataManager.instance.GetLinkBonusItem(linkBonusUid);

        // Copying into the owned list means later changes to the caller's list do not alter this
        // row.
        mMonseterUids.Clear();
        mMonseterUids.AddRange(monseterUids);

        Refresh();
    }

    private void Refresh()
    {
        for (int i = 0; i < MAX_MONSTER_COUNT; i++)
        {
            NGUITools.SetActive(mMonsterItems[i].gameObject, (i < mMonseterUids.Count));

            if (i < MAX_LINK_COUNT)
            {
                // Link i shows when count - t > i, with t = 1 for the first three links and 2
                // after. For example, 4 monsters show links 0 to 2, 6 show links 0 to 3, and 8
                // show all six.
                int t = (i >= 3) ? 2 : 1;
                NGUITools.SetActive(mTrLinks[i].gameObject, (mMonseterUids.Count - t > i));
            }
        }

        bool canUseFriend = UserDataManager.instance.CanUseMonsterSlotFriendMonster((MonsterSlotIndex)mSlot.index);

        for (int i = 0; i < mMonseterUids.Count; i++)
        {
            ulong uid = mMonseterUids[i];
            MsgUserMonster monster = UserDataManager.instance.GetUserMonsterById(uid);

            // When friend monsters are allowed and the id is not the player's, the friend's
            // monster is tried only at the slot's friend index with a non-zero id. Failing that,
            // at any index, a simple monster is built from the friend record.
            if (canUseFriend && monster == null)
            {
                if (uid > 0 && i == mSlot.friend_slot_idx)
                {
                    monster = UserDataManager.instance.GetFriendUserMonster(mSlot.friend_user_id);
                }

                if (monster == null)
                {
                    MsgFriend friend = UserDataManager.instance.GetFriend(mSlot.friend_user_id);
                    if (friend != null)
                    {
                        monster = UserMonsterConverter.GetSimpleUserMonsterByFriend(friend);
                    }
                    
                }
            }

            // Any id still unresolved falls back to the slot's support monster; if that also
            // fails, the portrait is set with null.
            if(monster == null)
            {
                MsgSupportMonster support = GameDataManager.instance.GetSupportMonster(mSlot.support_monster_uid);
                if(support != null)
                {
                    MsgUserSimpleMonster support_monster = GameDataManager.instance.ConvertFromSupportMonster(support);
                    monster = support_monster.ProtoObject;
                }
            }

            mMonsterItems[i].SetData(monster, false, false);
        }

        // Centering runs after the portraits and links are toggled, so it works from their final
        // active state.
        mMcContent.Reposition();
        mLbTitle.text = StringTable.Get(mLinkBonusItem.name);
        mLbTitle.ShrinkContentWithHeight(42);

        mLbTargetTxt.text = StringTable.Get("ustr.link.bonus.dic.taget");
        mLbTargetTxt.ShrinkContentWithHeight(18);

        mLbTarget.text = StringHelper.GetStringForLinkBonusTaget(mLinkBonusItem.target);
        mLbTarget.ShrinkContentWithHeight(40);
        mLbBonus.text = StringHelper.GetStringForLinkBonusDesc(mLinkBonusItem);
        mLbBonus.ShrinkContentWithHeight(40);

        if (mLinkBonusItem.link_bonus_type == MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET)
        {
            NGUITools.SetActive(mTrHidden.gameObject, true);
            mLbHidden.text = StringTable.Get("ustr.dlg.title.hidden");
        }
        else
        {
            NGUITools.SetActive(mTrHidden.gameObject, false);
        }
    }
}
