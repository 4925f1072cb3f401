/*
 * Shows the monster team being readied for an exploration as up to four slot items found under
 * this object, and keeps them in step with a separate user monster list. Adding, removing and
 * clearing fill or empty those slot items, and with applyToList set they also mark or unmark the
 * monster in the list through mUserMonsterSlot. That manager must be assigned by one of the two
 * setters first, or the list is left alone. The count, id and power queries treat a slot as filled
 * only when its monster has an id above zero.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocol;
 

public class DlgReadyToExploration_ReadyMonsterTeam : MonoBehaviour
{
    public const int SlotMonsterCnt = 4;
    /// <summary>
    /// Holds the slot items in child order MonsterItem1 to MonsterItem4, so a list index is also a
    /// slot index.
    /// </summary>
    private List<DlgClanReadyToBattle_ReadyMonsterItem> mMonsterItems = new List<DlgClanReadyToBattle_ReadyMonsterItem>();

    private DlgBaseReadyToBattle_UserMonsterSlot mUserMonsterSlot = null;
    /// <summary>
    /// Gives one entry per slot item in slot order, with 0 for an empty slot, so a team with
    /// monsters only in the first and third slots gives [a, 0, c, 0].
    /// </summary>
    public List<ulong> UserMonsterIdList
    {
        get
        {
            List<ulong> idList = new List<ulong>();
            foreach (var item in mMonsterItems)
            {
                MsgUserMonster monster = item.UserMonster;
                if(monster != null && monster.id > 0)
                {
                    idList.Add(monster.id);
                }
                else
                {
                    idList.Add(0);
                }
            }
            return idList;
        }
    }
    public DlgBaseReadyToBattle_UserMonsterSlot UserMonsterSlotManager
    {
        set
        {
            mUserMonsterSlot = value;
        }
    }

    /// <summary>
    /// A child that is missing is skipped, so the list can hold fewer than four items and the later
    /// children move to lower indices.
    /// </summary>
    void Awake()
    {
        for(int i = 1; i <= SlotMonsterCnt; ++i)
        {
            Transform monsterItemTr = transform.Find(string.Format("MonsterItem{0}", i.ToString()));
            if(monsterItemTr != null)
            {
                DlgClanReadyToBattle_ReadyMonsterItem monsterItem = monsterItemTr.GetComponent<DlgClanReadyToBattle_ReadyMonsterItem>();
                mMonsterItems.Add(monsterItem);
            }
        }
        ClearTeamData();
    }

    /// <summary>
    /// Tapping a slot that holds the monster passed to the handler takes it out of the team and
    /// unmarks it in the list.
    /// </summary>
    public void SetHandler()
    {
        foreach (var item in mMonsterItems)
        {
            item.SetOnBtnSelect = (clickedItem, userMonster) => 
            {
                if(clickedItem != null && clickedItem.UserMonster != null && clickedItem.UserMonster == userMonster)
                {
                    RemoveUserMonster(userMonster, true);
                }
                return true;
            };
        }
    }

    public void SetUserMonsterSlotManager(DlgBaseReadyToBattle_UserMonsterSlot slotManager)
    {
        mUserMonsterSlot = slotManager;
    }

    private void ClearTeamData()
    {
        foreach (var item in mMonsterItems)
        {
            item.SetData(null, false, true, false);
        }
    }

    /// <summary>
    /// Overwrites the slot at idx whether or not it is filled, and returns false when idx is past
    /// the last slot item. A null monster empties the slot but does not unmark anything in the
    /// list.
    /// </summary>
    public bool ForceSetUserMonsterToIdx(int idx, MsgUserMonster um, bool used, bool applyToList = false)
    {
        if(mMonsterItems.Count > idx)
        {
            mMonsterItems[idx].SetData(um, false, true, false);
            mMonsterItems[idx].SetUsed(used);
            if(um != null)
            {
                if (applyToList && mUserMonsterSlot != null)
                {
                    mUserMonsterSlot.SetCheckMarkToUserMonsterListItem(um, true);
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Puts the monster in the first empty slot and returns that slot's index, or -1 when all slots
    /// are filled.
    /// </summary>
    public int AddUserMonster(MsgUserMonster um, int teamIndex, bool applyToList = false)
    {
        bool isAdded = false;
        int idx = 0;
        foreach (var item in mMonsterItems)
        {
            if(item.UserMonster == null)
            {
                item.SetData(um, false, true, false);
                isAdded = true;
                break;
            }
            ++idx;
        }
        // The list is marked only when a slot was free.
        if (isAdded && applyToList && mUserMonsterSlot != null)
        {
            // Each team takes four places in the mapper, so team 1, slot 2 gives 1 * 4 + 2 = 6.
            int teamListIdx = teamIndex * 4 + idx;
            mUserMonsterSlot.SetCheckMarkToUserMonsterListItem(um, true);
            // Only this subtype keeps a slot mapper, so the mapper update is skipped for other
            // managers.
            DlgClanReadyToBattle_UserMonsterSlot userMonsterSlot = mUserMonsterSlot as DlgClanReadyToBattle_UserMonsterSlot;
            if (userMonsterSlot != null)
            {
                userMonsterSlot.UpdateSlotMapper(um, teamListIdx);
            }
        }
        return (!isAdded) ? -1 : idx;
    }

    /// <summary>
    /// Every monster that was in the team is unmarked in the list, but only the first slot also has
    /// its selection cleared.
    /// </summary>
    public void ClearUserMonsters(bool applyToList = false)
    {
        int idx = 0;
        foreach (var item in mMonsterItems)
        {
            MsgUserMonster um = item.UserMonster;
            item.SetData(null, false, true, false);
            item.SetUsed(false);
            if(idx == 0)
            {
                item.SetSelect(false);
            }
            if (um != null)
            {
                if (applyToList && mUserMonsterSlot != null)
                {
                    mUserMonsterSlot.SetCheckMarkToUserMonsterListItem(um, false);
                }
            }
            ++idx;
        }
    }

    /// <summary>
    /// Matches by monster id and empties only the first matching slot, returning its index or -1.
    /// The list is unmarked even when no slot held the monster.
    /// </summary>
    public int RemoveUserMonster(MsgUserMonster um, bool applyToList = false)
    {
        bool isRemoved = false;
        int idx = 0;
        foreach (var item in mMonsterItems)
        {
            if(item.UserMonster != null && item.UserMonster.id == um.id)
            {
                item.SetData(null, false, true, false);
                item.SetUsed(false);
                isRemoved = true;
                break;
            }
            ++idx;
        }
        if(applyToList && mUserMonsterSlot != null)
        {
            mUserMonsterSlot.SetCheckMarkToUserMonsterListItem(um, false);
            DlgClanReadyToBattle_UserMonsterSlot userMonsterSlot = mUserMonsterSlot as DlgClanReadyToBattle_UserMonsterSlot;
            if(userMonsterSlot != null)
            {
                userMonsterSlot.RemoveSlotMapper(um);
            }
        }
        return (!isRemoved) ? -1 : idx;
    }

    /// <summary>
    /// Full means four filled slots, the same number as SlotMonsterCnt.
    /// </summary>
    public bool IsFullUserMonster()
    {
        return (GetCntOfUserMonster() == 4);
    }

    /// <summary>
    /// Each filled slot counts 100, so a team of three gives 300.
    /// </summary>
    public int GetPowerOfUserMonster()
    {
        int power = 0;
        foreach (var item in mMonsterItems)
        {
            MsgUserMonster monster = item.UserMonster;
            if(monster != null && monster.id > 0)
            {
                power += 100;
            }
        }
        return power;
    }

    public int GetCntOfUserMonster()
    {
        int cnt = 0;
        foreach (var item in mMonsterItems)
        {
            MsgUserMonster monster = item.UserMonster;
            if(monster != null && monster.id > 0)
            {
                ++cnt;
            }
        }
        return cnt;
    }

    /// <summary>
    /// A monster whose user_id is not above zero is never treated as part of the team.
    /// </summary>
    public bool IsContainUserMonster(MsgUserMonster um)
    {
        if (um == null) return false;
        if(um.user_id <= 0) return false;
        foreach (var item in mMonsterItems)
        {
            MsgUserMonster monster = item.UserMonster;
            if(monster != null && monster.id > 0)
            {
                if(um.id == monster.id)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
