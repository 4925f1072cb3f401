/*
 * Shows a monster's three rune slots, Rune0 to Rune2, and forwards taps on them. Awake gathers the
 * slot components and binds click and press handlers by child name. SetData stores the monster and
 * pushes each slot its shape, its equipped rune and its one-based index. Clicks and presses call
 * the public delegates with the slot and its rune. The default delegates do nothing and return
 * true or false.
 */
using System.Collections.Generic;
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgMonsterInven_RuneSlotChange : MonoBehaviour
{
    public delegate bool OnDeleBtnRuneSlot(DlgMonsterInven_RuneSlotChange_Each btnRuneItem, MsgUserRune userRune);
    public OnDeleBtnRuneSlot SetOnBtnRuneSlot = (self, userRune) => {
        return true;
    };

    public delegate bool OnDeleBtnPress(DlgMonsterInven_RuneSlotChange_Each self, UnityEngine.Object isPressed, MsgUserRune userRune);
    public OnDeleBtnPress SetOnBtnPress = (self, isPressed, userRune) => {
        return false;
    };

    private MsgUserMonster mUserMonster;
    private List<DlgMonsterInven_RuneSlotChange_Each> mSlots = new List<DlgMonsterInven_RuneSlotChange_Each>();

    private void Awake()
    {
        // A child without the slot component is skipped. mSlots[i] is then no longer Rune{i}, even
        // though the click handlers and UpdateRuneSlot assume it is.
        for (int i = 0; i < 3; ++i)
        {
            var item = transform.Find("Rune" + i.ToString()).GetComponent<DlgMonsterInven_RuneSlotChange_Each>();
            if (item != null)
            {
                mSlots.Add(item);
            }
        }

        this.SetBtnHandler("Rune0", "OnBtnRuneSlot");
        this.SetBtnHandler("Rune1", "OnBtnRuneSlot");
        this.SetBtnHandler("Rune2", "OnBtnRuneSlot");

        this.SetBtnPressHandler("Rune0", "OnBtnPressRuneSlot");
        this.SetBtnPressHandler("Rune1", "OnBtnPressRuneSlot");
        this.SetBtnPressHandler("Rune2", "OnBtnPressRuneSlot");
    }

    public void SetData(MsgUserMonster um, uint selectedIndex)
    {
        mUserMonster = um;
        Refresh(selectedIndex);
    }

    public void Refresh(uint selectedIndex)
    {
        UpdateRuneSlot(selectedIndex);
    }

    /// <summary>
    /// This index is zero-based, unlike the one-based index given to each slot.
    /// </summary>
    public Transform GetSlotTransformByIndex(uint index)
    {
        return mSlots[(int)index].transform;
    }

    public void DisableIndicators()
    {
        for (int i = 0; i < mSlots.Count; ++i)
        {
            mSlots[i].SetIndicatorActive(false);
        }
    }

    private void UpdateRuneSlot(uint selectedIndex)
    {
        var rsSlots = new MonsterRuneSlotShape[3]
        {
            (MonsterRuneSlotShape)mUserMonster.rune_slot_shape1,
            (MonsterRuneSlotShape)mUserMonster.rune_slot_shape2,
            (MonsterRuneSlotShape)mUserMonster.rune_slot_shape3
        };

        var slotIDs = new ulong[3]
        {
            mUserMonster.rune_slot_id1,
            mUserMonster.rune_slot_id2,
            mUserMonster.rune_slot_id3
        };

        for (int i = 0; i < mSlots.Count; ++i)
        {
            // is_friend is passed so the rune is looked up for a friend's monster as well as the
            // player's own.
            var ur = UserDataManager.instance.GetUserRune(slotIDs[i], mUserMonster.is_friend);
            // Slots get indices 1 to 3. A selectedIndex of 1 lights Rune0, and 0 lights none.
            mSlots[i].SetData(rsSlots[i], ur, (uint)i + 1, selectedIndex);
        }
    }

    private void OnBtnRuneSlot(GameObject go)
    {
        // A name that is not Rune0 to Rune2 falls back to slot 0.
        int i = 0;
        if (go.name.Equals("Rune0"))
        {
            i = 0;
        }
        else if (go.name.Equals("Rune1"))
        {
            i = 1;
        }
        else if (go.name.Equals("Rune2"))
        {
            i = 2;
        }

        SetOnBtnRuneSlot(mSlots[i], mSlots[i].UserRune);
    }

    private void OnBtnPressRuneSlot(GameObject go, UnityEngine.Object isPressed)
    {
        int i = 0;
        if (go.name.Equals("Rune0"))
        {
            i = 0;
        }
        else if (go.name.Equals("Rune1"))
        {
            i = 1;
        }
        else if (go.name.Equals("Rune2"))
        {
            i = 2;
        }
        SetOnBtnPress(mSlots[i], isPressed, mSlots[i].UserRune);
    }
}
