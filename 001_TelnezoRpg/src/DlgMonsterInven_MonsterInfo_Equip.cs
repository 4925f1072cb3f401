/*
 * Holds a monster's rune slot and equipment slot panels, and passes the monster and the owner's
 * click delegates into both. SetData stores them, and Refresh hands each panel its delegate and
 * then its data. While enabled it is registered for packets, and after a successful rune or
 * equipment upgrade it refreshes both panels with the stored monster.
 */
using UnityEngine;
using Protocol;
using Clover;

public class DlgMonsterInven_MonsterInfo_Equip : MonoBehaviour
{
    private DlgMonsterInven_RuneSlot mDlgRuneSlot;
    private DlgMonsterInven_RuneSlot.OnDeleBtnRuneSlot mDeleBtnRuneSlot;

    private DlgMonsterInven_EquipSlot mDlgEquipSlot;
    private DlgMonsterInven_EquipSlot.OnDeleBtnEquipSlot mDeleBtnEquipSlot;

    private MsgUserMonster mUserMonser;

    void Awake()
    {
        mDlgRuneSlot = transform.Find("RuneSlot").GetComponent<DlgMonsterInven_RuneSlot>();
        mDlgEquipSlot = transform.Find("EquipSlot").GetComponent<DlgMonsterInven_EquipSlot>();
    }

    void OnEnable()
    {
        TelnezoRpg.Client.instance.RegisterPacketHandler(this, 0);
    }

    void OnDisable()
    {
        TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
    }

    public void SetData(MsgUserMonster um, DlgMonsterInven_RuneSlot.OnDeleBtnRuneSlot deleRune, DlgMonsterInven_EquipSlot.OnDeleBtnEquipSlot deleEquip)
    {
        mUserMonser = um;
        mDeleBtnRuneSlot = deleRune;
        mDeleBtnEquipSlot = deleEquip;
        Refresh();
    }

    private void Refresh()
    {
        UpdateRuneSlot();
        UpdateEquipSlot();
    }

    private void UpdateRuneSlot()
    {
        // The owner's delegate replaces the slot panel's handler on every refresh.
        mDlgRuneSlot.SetOnBtnRuneSlot = mDeleBtnRuneSlot;
        mDlgRuneSlot.SetData(mUserMonser, true);
    }

    private void UpdateEquipSlot()
    {
        mDlgEquipSlot.SetOnBtnEquipSlot = mDeleBtnEquipSlot;
        // Badges are always turned on in this view.
        mDlgEquipSlot.SetData(mUserMonser, true);
    }

    public void OnPacketRspRecved(HttpResponseCode httpCode, Result resCode, object rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            System.Type instanceType = rsp.GetType();
            
            // Any other response type, or a failed response, leaves the slots as they are.
            if (instanceType == typeof(RspUpgradeRune) || instanceType == typeof(RspUpgradeEquip)) Refresh();
        }
    }
}
