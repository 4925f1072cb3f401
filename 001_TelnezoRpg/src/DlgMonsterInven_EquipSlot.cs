/*
 * Shows a monster's three equipment slots (weapon, shoes, armor) and hands clicks and presses on
 * them to delegates set by the owner. Awake collects the slot children named Equip0 to Equip2.
 * SetData stores the monster and the badge flag. Refresh fills each slot from the monster's equip
 * ids through UserDataManager.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgMonsterInven_EquipSlot : MonoBehaviour
{
    private MsgUserMonster mUserMonster;

    public delegate bool OnDeleBtnEquipSlot(DlgMonsterInven_EquipSlot_Each btnEquipItem, MsgUserEquip userEquip);
    /// <summary>
    /// The owner replaces this delegate. The default returns true, and the return value is not read
    /// here.
    /// </summary>
    public OnDeleBtnEquipSlot SetOnBtnEquipSlot = (self, userEquip) => { return true; };

    public delegate bool OnDeleBtnPress(DlgMonsterInven_EquipSlot_Each self, UnityEngine.Object isPressed, MsgUserEquip userEquip);
    /// <summary>
    /// The default returns false. The second argument is passed through unchanged from the press
    /// handler.
    /// </summary>
    public OnDeleBtnPress SetOnBtnPress = (self, isPressed, userEquip) => { return false; };

    private bool mIsShowBadge = true;

    /// <summary>
    /// Only slot children that are found are added. UpdateEquipSlot indexes the parallel arrays by
    /// this list's positions.
    /// </summary>
    private List<DlgMonsterInven_EquipSlot_Each> mSlots = new List<DlgMonsterInven_EquipSlot_Each>();

    void Awake()
    {
        for (int i = 0; i < 3; ++i)
        {
            var slot = transform.Find("Equip" + i.ToString()).GetComponent<DlgMonsterInven_EquipSlot_Each>();
            if (slot != null)
                mSlots.Add(slot);
        }

        this.SetBtnHandler("Equip0", "OnBtnEquipSlot");
        this.SetBtnHandler("Equip1", "OnBtnEquipSlot");
        this.SetBtnHandler("Equip2", "OnBtnEquipSlot");
        this.SetBtnPressHandler("Equip0", "OnBtnPressEquipSlot");
        this.SetBtnPressHandler("Equip1", "OnBtnPressEquipSlot");
        this.SetBtnPressHandler("Equip2", "OnBtnPressEquipSlot");
    }

    public void SetData(MsgUserMonster um, bool isShowBadge = true)
    {
        mIsShowBadge = isShowBadge;
        mUserMonster = um;
        Refresh();
    }

    private void Refresh()
    {
        UpdateEquipSlot();
    }

    private void UpdateEquipSlot()
    {
        // The arrays are parallel, so slot i gets part i, equip_id(i+1) and index i+1. This
        // matches the 1–3 slot mapping in DlgMonsterInven_EquipDetail.OnBtnEquip.
        EquipPartType[] equipPartTypes = new EquipPartType[] { EquipPartType.EP_WEAPON, EquipPartType.EP_SHOES, EquipPartType.EP_ARMOR };
        ulong[] ueids = new ulong[] { mUserMonster.equip_id1, mUserMonster.equip_id2, mUserMonster.equip_id3 };

        for (int i = 0; i < mSlots.Count; ++i)
        {
            // mUserMonster.is_friend is passed to the lookup along with the id.
            MsgUserEquip userEquip = UserDataManager.instance.GetUserEquip(ueids[i], mUserMonster.is_friend, true);
            // The badge is the number of the user's items of this slot's part, or 0 when badges
            // are turned off. For example, 4 pieces of armor give the armor slot a badge of 4.
            int badge = mIsShowBadge == false ? 0 : UserDataManager.instance.GetUserEquipsByPartType(equipPartTypes[i]).Count;
            mSlots[i].SetData(equipPartTypes[i], userEquip, badge, (uint)(i + 1));
        }
    }

    private void OnBtnEquipSlot(GameObject go)
    {
        // The slot is chosen by the clicked object's name. An unrecognised name falls back to slot
        // 0.
        int index = 0;
        if (go.name.Equals("Equip0"))
        {
            index = 0;
        }
        else if (go.name.Equals("Equip1"))
        {
            index = 1;
        }
        else if (go.name.Equals("Equip2"))
        {
            index = 2;
        }

        SetOnBtnEquipSlot(mSlots[index], mSlots[index].UserEquip);
    }

    /// <summary>
    /// Uses the same name-to-slot mapping as OnBtnEquipSlot, and passes the press argument through.
    /// </summary>
    private void OnBtnPressEquipSlot(GameObject go, UnityEngine.Object isPressed)
    {
        int index = 0;
        if (go.name.Equals("Equip0"))
        {
            index = 0;
        }
        else if (go.name.Equals("Equip1"))
        {
            index = 1;
        }
        else if (go.name.Equals("Equip2"))
        {
            index = 2;
        }

        SetOnBtnPress(mSlots[index], isPressed, mSlots[index].UserEquip);
    }
}
