/*
 * Binds one row of the user monster list to its two monster items and handles taps on them. A tap
 * on an item that is not used toggles that monster in or out of the exploration slot and updates
 * the checkmark, both on screen and in the row's shared pair data. A used item shows a toast
 * instead, and a long touch opens a 3D info dialog for the monster.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocol;

public class DlgReadyToExploration_UserMonsterItemPair : MonoBehaviour
{
    private DlgReadyToExploration_UserMonsterSlot mUserMonsterSlot = null;
    /// <summary>
    /// The pair object is shared with the list's data, so writing check1 or check2 here keeps the
    /// checkmark right when a recycled cell shows this row again.
    /// </summary>
    private DlgClanReadyToBattle_UserMonsterList.UserMonsterPair mUserMonsterPair;

    private DlgReadyToExploration_SelectMonsterItem mMonsterItem1;
    private DlgReadyToExploration_SelectMonsterItem mMonsterItem2;

    public DlgReadyToExploration_UserMonsterSlot UserMonsterSlot
    {
        get { return mUserMonsterSlot; }
        set { mUserMonsterSlot = value; }
    }

    void Awake()
    {
        // Both children must exist, since the later methods use these items without a null check.
        mMonsterItem1 = transform.Find("MonsterItem1").GetComponent<DlgReadyToExploration_SelectMonsterItem>();
        mMonsterItem2 = transform.Find("MonsterItem2").GetComponent<DlgReadyToExploration_SelectMonsterItem>();
    }

    /// <summary>
    /// Each call rebinds both items and their handlers, so a recycled row takes on the new pair.
    /// </summary>
    public void SetUserMonsterPair(DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair)
    {
        mUserMonsterPair = pair;
        SetUserMonster(mMonsterItem1, mUserMonsterPair.um1, mUserMonsterPair.check1, mUserMonsterPair.used1);
        SetUserMonster(mMonsterItem2, mUserMonsterPair.um2, mUserMonsterPair.check2, mUserMonsterPair.used2);
    }

    /// <summary>
    /// Looks for the monster by id in the first item and then the second, and returns false when
    /// neither item holds it.
    /// </summary>
    public bool SetCheckMonsterItem(MsgUserMonster um, bool check)
    {
        if(mMonsterItem1.UserMonster != null && mMonsterItem1.UserMonster.id == um.id)
        {
            mMonsterItem1.SetCheck(check);
            mUserMonsterPair.check1 = check;
            return true;
        }
        if(mMonsterItem2.UserMonster != null && mMonsterItem2.UserMonster.id == um.id)
        {
            mMonsterItem2.SetCheck(check);
            mUserMonsterPair.check2 = check;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks up by monster id rather than by object, so any item showing that monster is marked.
    /// </summary>
    public bool SetUsedMonsterItem(ulong monster_id, bool used)
    {
        if (mMonsterItem1.UserMonster != null && mMonsterItem1.UserMonster.id == monster_id)
        {
            mMonsterItem1.SetUsed(used);
            return true;
        }
        if (mMonsterItem2.UserMonster != null && mMonsterItem2.UserMonster.id == monster_id)
        {
            mMonsterItem2.SetUsed(used);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Toggles the monster: one already in the slot is removed and unchecked, and otherwise it is
    /// checked only when Add returns an index of zero or more.
    /// </summary>
    private void SetUserMonsterSlot(DlgReadyToExploration_SelectMonsterItem dlgItem, MsgUserMonster userMonster, DlgReadyToExploration_UserMonsterSlot slot)
    {
        if(slot != null)
        {
            int idx = slot.IsContains(userMonster);
            if (idx >= 0)
            {
                slot.Remove(idx);
                dlgItem.SetCheck(false);
                SetCheckMonsterItem(userMonster, false);
            }
            else
            {
                if (slot.Add(userMonster) >= 0)
                {
                    dlgItem.SetCheck(true);
                    SetCheckMonsterItem(userMonster, true);
                }
            }
        }
    }

    private void SetUserMonster(DlgReadyToExploration_SelectMonsterItem dlgItem, MsgUserMonster um, bool checkd, bool used)
    {
        dlgItem.SetData(um, false, true, false);
        dlgItem.SetCheck(checkd);
        dlgItem.SetUsed(used);
        // The handler uses the monster captured when the row was bound, not the one passed to it,
        // and returns false when the tap is refused.
        dlgItem.SetOnBtnSelect = (clickedItem, userMonster) => {
            if(userMonster == null) return false;
            DlgReadyToExploration_SelectMonsterItem item = clickedItem as DlgReadyToExploration_SelectMonsterItem;
            if(item == null) return false;
            if(item.IsUsed)
            {
                Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.battle.ready.already.used.monster"), Toast.ToastTimeType.Normal);
                return false;
            }
            SetUserMonsterSlot(dlgItem, um, mUserMonsterSlot);
            return true;
        };
        dlgItem.SetOnBtnLongTouch = (selectedItem, userMonster) => {
            DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>();
            dlg.IsUserMonter = true;
            dlg.UserMonster = userMonster;
            dlg.Refresh();
            return true;
        };
    }
}
