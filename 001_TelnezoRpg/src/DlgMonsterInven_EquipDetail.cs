/*
 * Shows a detail panel for one piece of user equipment, with a set of buttons that depends on the
 * Type passed to SetData. SetData stores the item, its static game data, the owning monster, the
 * slot index and the lock flag. It then picks a button group and calls Refresh, which redraws the
 * icon, the title and effect labels, the upgrade buttons' enabled state and the lock sprite. The
 * button handlers open confirmation boxes and send equip, unequip, sell, lock or upgrade requests
 * through Client. Responses come back to the OnPacketRsp* methods, which close the panel on
 * success or show an error. The equip, unequip and sell responses are ignored unless the panel is
 * in the matching mode, so SetData must run before any button or response is handled.
 */
using System.Collections.Generic;
using UnityEngine;
using Clover;
using Protocol;
using TelnezoRpg;

public class DlgMonsterInven_EquipDetail : MonoBehaviour
{
    /// <summary>
    /// Sprite names for the lock button background: BTN_LOCK_ACTIVE when mUserEquip.locked is true,
    /// BTN_LOCK_INACTIVE when it is false or when there is no item.
    /// </summary>
    private const string BTN_LOCK_ACTIVE = "button_206";
    private const string BTN_LOCK_INACTIVE = "button_206_1";

    /// <summary>
    /// Monster slot number: 1, 2 and 3 match equip_id1, equip_id2 and equip_id3. The default of 0
    /// makes OnBtnEquip do nothing and keeps the unequip confirmation from sending a request.
    /// </summary>
    private uint mIndex;
    private Transform mTrEquippedBtns;
    private Transform mTrNotEquippedBtns;
    private Transform mTrManageBtns;
    private UIButton mBtnManageUpgrade;
    private UISprite mSpBtnLock;
    private Transform mTrBtnLock;

    public delegate void OnDeleBtnLock(MsgUserEquip userEquip);
    /// <summary>
    /// Called after a successful lock response, with the current item. It starts as an empty
    /// lambda, so invoking it needs no subscriber.
    /// </summary>
    public OnDeleBtnLock SetOnBtnLock = (userEquip) =>
    {
    };

    public enum Type
    {
        Unequip = 0,
        Equip = 1,
        Sell = 2,
        Display = 3,
    }

    /// <summary>
    /// Chooses which of the three button groups is visible, and decides which packet responses this
    /// panel acts on.
    /// </summary>
    private Type mType = Type.Sell;
    /// <summary>
    /// Static game data looked up from mUserEquip.equip_uid in SetData. The title and the part
    /// check in OnBtnEquip read it.
    /// </summary>
    private MsgEquip mEquip;
    private MsgUserEquip mUserEquip;
    private MsgUserMonster mUserMonster;

    private UIButton mBtnEquipUpgrade;
    private UIButton mBtnNotEquipUpgrade;

    private UILabel mLblTitle;
    private UILabel mLblEffectMain;
    private List<UILabel> mLblEffectOptional = new List<UILabel>();

    private CommonInvenItem mDlgEquipItem;
    /// <summary>
    /// Controls whether the lock button is visible, and is also passed to the item icon.
    /// </summary>
    private bool mUseLock = true;

    public MsgUserEquip UserEquip
    {
        get { return mUserEquip; }
    }

    void Awake()
    {
        // Every path here must exist under this object, because GetComponent is called directly on
        // the result of Find.
        mTrEquippedBtns = transform.Find("Contents/EquippedBtns");
        mTrNotEquippedBtns = transform.Find("Contents/NotEquippedBtns");
        mTrManageBtns = transform.Find("Contents/ManageBtns");
        mBtnManageUpgrade = mTrManageBtns.Find("BtnUpgrade").GetComponent<UIButton>();
        mSpBtnLock = transform.Find("Contents/BtnEquipLock/Bg").GetComponent<UISprite>();
        mTrBtnLock = transform.Find("Contents/BtnEquipLock");

        mBtnEquipUpgrade = transform.Find("Contents/EquippedBtns/BtnUpgrade").GetComponent<UIButton>();
        mBtnNotEquipUpgrade = transform.Find("Contents/NotEquippedBtns/BtnUpgrade").GetComponent<UIButton>();

        mLblTitle = transform.Find("Contents/Title").GetComponent<UILabel>();
        mLblEffectMain = transform.Find("Contents/EquipEffectMain").GetComponent<UILabel>();

        // The count of 4 must match the number of EquipEffectOptional labels and the loop in
        // UpdateEquipDesc.
        for (int i = 0; i < 4; ++i)
        {
            mLblEffectOptional.Add(transform.Find("Contents/EquipEffectOptional" + (i + 1).ToString()).GetComponent<UILabel>());
        }
        mDlgEquipItem = transform.Find("Contents/EquipItem").GetComponent<CommonInvenItem>();

        // All three upgrade buttons share OnBtnUpgrade, so upgrading works the same way in every
        // mode that shows one.
        this.SetBtnHandler("Contents/EquippedBtns/BtnUpgrade", "OnBtnUpgrade");
        this.SetBtnHandler("Contents/EquippedBtns/BtnUnequip", "OnBtnUnequip");
        this.SetBtnHandler("Contents/NotEquippedBtns/BtnEquip", "OnBtnEquip");
        this.SetBtnHandler("Contents/NotEquippedBtns/BtnUpgrade", "OnBtnUpgrade");
        this.SetBtnHandler("Contents/NotEquippedBtns/BtnSell", "OnBtnSell");
        this.SetBtnHandler("Contents/ManageBtns/BtnUpgrade", "OnBtnUpgrade");
        this.SetBtnHandler("Contents/BtnEquipLock", "OnBtnEquipLock");
    }

    void OnEnable()
    {
        // While the panel is enabled it is registered to receive the OnPacketRsp* callbacks below.
        // OnDisable unregisters it, so a hidden panel stops reacting.
        Client.instance.RegisterPacketHandler(this, 0);
    }

    void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    public void Show(bool b)
    {
        NGUITools.SetActive(gameObject, b);
    }

    /// <summary>
    /// Order matters here. Show(true) enables the object, which runs OnEnable and registers for
    /// packets. EnableLockButton must come before Refresh, because UpdateLocked only updates the
    /// sprite while the lock button is active. userMonster and a nonzero index are needed for the
    /// equip and unequip actions.
    /// </summary>
    public void SetData(Type type, MsgUserEquip userEquip, MsgUserMonster userMonster = null, uint index = 0, bool useEquipLock = false)
    {
        mType = type;
        mUserEquip = userEquip;
        mEquip = GameDataManager.instance.GetEquip(mUserEquip.equip_uid);
        mUserMonster = userMonster;
        mIndex = index;
        mUseLock = useEquipLock;

        // Equip shows EquippedBtns (Upgrade, Unequip). Unequip shows NotEquippedBtns (Equip,
        // Upgrade, Sell). Sell shows ManageBtns (Upgrade only). Display hides all three groups.
        if (type == Type.Equip)
        {
            NGUITools.SetActive(mTrEquippedBtns.gameObject, true);
            NGUITools.SetActive(mTrNotEquippedBtns.gameObject, false);
            NGUITools.SetActive(mTrManageBtns.gameObject, false);
        }
        else if (type == Type.Unequip)
        {
            NGUITools.SetActive(mTrEquippedBtns.gameObject, false);
            NGUITools.SetActive(mTrNotEquippedBtns.gameObject, true);
            NGUITools.SetActive(mTrManageBtns.gameObject, false);
        }
        else if (type == Type.Sell)
        {
            NGUITools.SetActive(mTrEquippedBtns.gameObject, false);
            NGUITools.SetActive(mTrNotEquippedBtns.gameObject, false);
            NGUITools.SetActive(mTrManageBtns.gameObject, true);
        }
        else if (type == Type.Display)
        {
            NGUITools.SetActive(mTrEquippedBtns.gameObject, false);
            NGUITools.SetActive(mTrNotEquippedBtns.gameObject, false);
            NGUITools.SetActive(mTrManageBtns.gameObject, false);
        }

        Show(true);
        EnableLockButton(mUseLock);
        Refresh();
    }

    /// <summary>
    /// Redraws everything from mUserEquip. It runs from SetData, after a lock response and after an
    /// upgrade response.
    /// </summary>
    private void Refresh()
    {
        UpdateEquipItem();
        UpdateEquipDesc();
        UpdateBtns();
        UpdateLocked();
    }

    private void EnableLockButton(bool bEnable)
    {
        // The lock button's active state is changed only when it differs from the requested one.
        if (NGUITools.GetActive(mTrBtnLock.gameObject) != bEnable)
            NGUITools.SetActive(mTrBtnLock.gameObject, bEnable);
    }

    private void UpdateEquipItem()
    {
        // Draws the item icon, passing mUseLock so the icon matches the lock button's visibility.
        mDlgEquipItem.SetEquipData(mUserEquip, false, mUseLock, true, true);
    }

    private void UpdateEquipDesc()
    {
        // 제목
        List<EquipHelper.EquipEffectStat> es = null;
        // MakeEquipStat fills es. Below, es[0] is used as the main effect and es[1] to es[4] as
        // the optional effects.
        bool b = EquipHelper.MakeEquipStat(ref es, mUserEquip);

        mLblTitle.text = StringTable.Get(mEquip.name);

        // 주 보정
        string txtEffectMain = string.Empty;
        EquipHelper.EquipEffectStat e = es[0];
        txtEffectMain += e.GetFullName();
        mLblEffectMain.text = txtEffectMain;

        // 보조 보정.
        string txtEffectOptional = string.Empty;
        // Labels with no matching stat are cleared, so text from a previously shown item never
        // remains. For example, with es.Count of 3, labels 1 and 2 get es[1] and es[2], and labels
        // 3 and 4 become empty.
        for (int i = 0; i < 4; ++i)
        {
            if (es.Count > i + 1)
                txtEffectOptional = es[i + 1].GetFullName();
            else
                txtEffectOptional = string.Empty;

            mLblEffectOptional[i].text = txtEffectOptional;
        }
    }

    private void UpdateBtns()
    {
        // Display mode shows no buttons, so their enabled state is left as it is.
        if (mType == Type.Display)
            return;

        // At tier 16 all three upgrade buttons are disabled, even those in hidden groups. Any
        // other tier enables them.
        if(mUserEquip.tier == 16)
        {
            mBtnEquipUpgrade.isEnabled = false;
            mBtnNotEquipUpgrade.isEnabled = false;
            mBtnManageUpgrade.isEnabled = false;
        }
        else
        {
            mBtnEquipUpgrade.isEnabled = true;
            mBtnNotEquipUpgrade.isEnabled = true;
            mBtnManageUpgrade.isEnabled = true;
        }
    }

    private void UpdateLocked()
    {
        // While the lock button is hidden its sprite is left unchanged.
        if(NGUITools.GetActive(mTrBtnLock.gameObject))
        {
            if(mUserEquip != null)
                mSpBtnLock.spriteName = mUserEquip.locked == false ? BTN_LOCK_INACTIVE : BTN_LOCK_ACTIVE;
            else
                mSpBtnLock.spriteName = BTN_LOCK_INACTIVE;
        }
    }

    private void OnBtnClose()
    {
        Show(false);
    }

    private void OnBtnSell()
    {
        // A locked item cannot be sold. A toast is shown, and no dialog or request follows.
        if (mUserEquip.locked)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.equip.locked"), Toast.ToastTimeType.Normal);
            return;
        }

        // The price string is only displayed next to the gold icon. The request sends a
        // one-element id list, read from mUserEquip when the user confirms.
        string price = EquipHelper.MakeOneEquipPrice(mUserEquip, MonsterRuneUIAction.MRUA_SELL_DIALOG);
        DlgMessageBox msg = DlgMessageBox.Create(StringTable.Get("ustr.equipmake.equip.sell.title"), StringTable.Get("ustr.equipmake.equip.sell.desc"), string.Empty, DlgMessageBox.MsgBoxType.CancelableConfirm);
        msg.setOkButtonTitle(StringTable.Get("ustr.sell")).AddSmallIconAndText(SpecialUid.SU_Gold, price);
        msg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                List<ulong> sellEquipIds = new List<ulong>();
                sellEquipIds.Add(mUserEquip.id);
                Client.instance.RequestSellEquip(sellEquipIds);
            }
        };
    }


    private void OnBtnUpgrade()
    {
        // Once the upgrade succeeds, this panel redraws itself through RspUpgradeEquip in
        // OnPacketRspRecved.
        DlgUpgradeEquip dlg = Dialog.Create<DlgUpgradeEquip>(false);
        dlg.SetUserEquip(mUserEquip);
    }


    private void OnBtnEquip()
    {
        // Index 0 means the panel was not opened for a slot. Indexes above 3 return in the default
        // case.
        if (mIndex == 0)
            return;

        // For example, mIndex 2 reads equip_id2 and expects EP_SHOES. The id is used to look up
        // the item already in that slot.
        ulong unequip_id = 0;
        EquipPartType partType = EquipPartType.EP_WEAPON;
        switch (mIndex)
        {
            case 1:
                unequip_id = mUserMonster.equip_id1;
                partType = EquipPartType.EP_WEAPON;
                break;
            case 2:
                unequip_id = mUserMonster.equip_id2;
                partType = EquipPartType.EP_SHOES;
                break;
            case 3:
                unequip_id = mUserMonster.equip_id3;
                partType = EquipPartType.EP_ARMOR;
                break;
            default: return;
        }

        // If the item occupying the target slot is locked, replacing it is refused before any
        // dialog. A null lookup skips this check.
        MsgUserEquip targetEquip = UserDataManager.instance.GetUserEquip(unequip_id, false, false);
        if (targetEquip != null && targetEquip.locked)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.equip.unavailable.equip.locked"), Toast.ToastTimeType.Normal);
            return;
        }

        // The item's part must match the slot's part. When mEquip is null this check is skipped.
        if (mEquip != null && mEquip.part != partType)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.equip.unavailable.equip"), Toast.ToastTimeType.Normal);
            return;
        }

        DlgMessageBox msg = DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.equip.equip"), StringTable.Get("ustr.dlg.monster.equip.equip.sub.desc"), string.Empty, DlgMessageBox.MsgBoxType.CancelableConfirm);
        msg.setOkButtonTitle(StringTable.Get("ustr.equip"));
        msg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                // The part is read from game data again when the user confirms. It is sent with
                // the monster id and the item id.
                MsgEquip equip = GameDataManager.instance.GetEquip(mUserEquip.equip_uid);
                Client.instance.RequestEquipEquip(mUserMonster.id, equip.part, mUserEquip.id);
            }
        };
    }

    private void OnBtnUnequip()
    {
        // When UserDataManager.IsExceedUserEquipCnt is true, unequipping is refused with a
        // message, before any fee is shown.
        if (UserDataManager.instance.IsExceedUserEquipCnt)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.equip.inavailable.unequip"), DlgMessageBox.MsgBoxType.Confirm);
            return;
        }

        // The fee comes back as a formatted string. Commas are removed before parsing, so "1,200"
        // becomes 1200 for the buy box price.
        string price = EquipHelper.MakeOneEquipPrice(mUserEquip, MonsterRuneUIAction.MRUA_UNEQUIP_DIALOG);
        MsgPrice msgPrice = new MsgPrice();
        msgPrice.type = PriceType.PT_GOLD;
        msgPrice.price = uint.Parse(price.Replace(",", string.Empty));
        DlgMessageBox msg = DlgMessageBox.CreateBuyBox(StringTable.Get("ustr.dlg.monster.equip.unequip"), string.Empty, string.Empty, msgPrice, DlgMessageBox.MsgBoxType.CancelableBuy, false);
        msg.setOkButtonTitle(StringTable.Get("ustr.unequip"));
        msg.SetOnDialogMsg = (dlgMsg) =>
        {
            // The fee is recomputed as a number and compared with the user's gold. If gold is
            // short, the gold purchase flow is offered for the difference. For example, a fee of
            // 1200 with 500 gold asks for 700, and no request is sent.
            if (DlgMessageBox.IsPositiveMsg(dlgMsg) && mIndex > 0)
            {
                List<MsgUserEquip> equips = new List<MsgUserEquip>();
                equips.Add(mUserEquip);
                uint fee = EquipHelper.GetUserEquipPrice(equips, MonsterRuneUIAction.MRUA_UNEQUIP_DIALOG);
                if (UserDataManager.instance.User.Gold < fee)
                {
                    Utils.GoldInstantBuyOrShop(string.Empty, fee - UserDataManager.instance.User.Gold);
                    return;
                }
                MsgEquip equip = GameDataManager.instance.GetEquip(mUserEquip.equip_uid);
                // Unequipping is requested by monster id and part, not by the item id.
                Client.instance.RequestUnequipEquip(mUserMonster.id, equip.part);
            }
        };
    }

    /// <summary>
    /// Sends the opposite of the current lock state. The panel changes only when
    /// OnPacketRspSetLockEquip arrives.
    /// </summary>
    private void OnBtnEquipLock()
    {
        // lock 처리 이후 아무일도 할 필요 없다.
        Client.instance.RequestSetLockEquip(mUserEquip.id, !mUserEquip.locked);
    }

    // 패킷 핸들러 영역.

    // 장비 장착 요청에 대한 처리기.
    public void OnPacketRspEquipEquip(HttpResponseCode httpCode, Result resCode, RspEquipEquip rsp)
    {
        // Acts only while NotEquippedBtns is visible (Type.Unequip), the only group with an Equip
        // button. Success closes the panel.
        if (mTrNotEquippedBtns.gameObject.activeSelf == false)
            return;

        if (Check.IsRspOk(httpCode, resCode))
        {
            OnBtnClose();
        }
        else if (resCode == Result.FAIL_EQUIP_SAME_PART_EQUIP_IS_LOCKED)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.equip.unavailable.equip.locked"), Toast.ToastTimeType.Normal);
        }
        else if (resCode == Result.FAIL_EQUIP_PART_TYPE_IS_NOT_SAME)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.equip.unavailable.equip"), Toast.ToastTimeType.Normal);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    //  장비 해제 패킷에 대한 처리기.
    public void OnPacketRspUnequipEquip(HttpResponseCode httpCode, Result resCode, RspUnequipEquip rsp)
    {
        // Acts only in Type.Equip mode, the only one whose buttons include Unequip.
        if (mType != Type.Equip)
            return;

        if (Check.IsRspOk(httpCode, resCode))
        {
            OnBtnClose();
        }
        else if (resCode == Result.FAIL_INVENTORY_EQUIP_CNT_IS_FULL)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.equip.inavailable.unequip"), string.Empty, DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.FAIL_GOLD_INSUFFICIENT)
        {
            // When the server reports insufficient gold, the shortfall is computed from the same
            // unequip fee and passed to the purchase helper.
            List<MsgUserEquip> equips = new List<MsgUserEquip>();
            equips.Add(mUserEquip);
            uint fee = EquipHelper.GetUserEquipPrice(equips, MonsterRuneUIAction.MRUA_UNEQUIP_DIALOG);
            uint needGold = fee - UserDataManager.instance.User.Gold;
            Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.equip.item"), needGold);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    // 장비 판매 패킷에 대한 처리기.
    public void OnPacketRspSellEquip(HttpResponseCode httpCode, Result resCode, RspSellEquip rsp)
    {
        // Acts only in Type.Unequip mode, the only one whose buttons include Sell.
        if (mType != Type.Unequip)
            return;

        if (Check.IsRspOk(httpCode, resCode))
        {
            OnBtnClose();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Handled in every mode, because the lock button is independent of the button groups. The
    /// toast text follows rsp.locked.
    /// </summary>
    public void OnPacketRspSetLockEquip(HttpResponseCode httpCode, Result resCode, RspSetLockEquip rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            if (rsp.locked)
                Toast.Show(StringTable.Get("ustr.rune.lock.setting.done.toast"), Toast.ToastTimeType.Normal);
            else
                Toast.Show(StringTable.Get("ustr.rune.unlock.setting.done.toast"), Toast.ToastTimeType.Normal);

            // UserEquip 은 Client 에서 갱신된다.
            Refresh();
            // Invoked after Refresh, so the subscriber sees the redrawn panel.
            SetOnBtnLock?.Invoke(mUserEquip);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Receives every response while the panel is registered. Only a successful RspUpgradeEquip
    /// triggers a redraw, so a new tier and new stats show at once.
    /// </summary>
    public void OnPacketRspRecved(HttpResponseCode httpCode, Result resCode, object rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            System.Type instanceType = rsp.GetType();

            if (instanceType == typeof(RspUpgradeEquip)) Refresh();
        }
    }
}
