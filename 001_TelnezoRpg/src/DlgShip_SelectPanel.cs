/*
 * Lists the package ship items in an infinite table and lets the player pick one, rename it and
 * switch the lobby ship to it. Refresh loads the shop uids and binds each cell and its click
 * handler. DefaultSelect then highlights the ship the user is using, and SetShipName fills the
 * name input. OnBtnSubmit checks a typed name; if the name passes, it stores the name in
 * mStrWillChangeShipName and sets mIsCheckedShipName. OnBtnChange sends a request only when the
 * ship differs or a name passed that check. The response handler updates the local selection, may
 * offer a lobby reload, and calls Refresh again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Clover;
using TelnezoRpg;
using Protocol;

public class DlgShip_SelectPanel : DlgShip_BasePanel
{
    /// <summary>
    /// Last name shown or accepted; OnBtnSubmit compares the trimmed input against it to tell an
    /// untouched field from newly typed text.
    /// </summary>
    private string mPrevValue = string.Empty; // 이전 닉네임
    private string mStrWillChangeShipName = string.Empty; // 변경할 닉네임

    private UIInput mInpShipName;
    private UIInfiniteTableView mIftv;

    /// <summary>
    /// Package equipment shop uids, reloaded on every Refresh; a cell index points straight into
    /// this list.
    /// </summary>
    private List<uint> mShopItemUids;
    /// <summary>
    /// 0 means nothing is selected yet, and OnBtnChange never counts 0 as a ship change.
    /// </summary>
    private uint mSelectedShopItemUid = 0;
    /// <summary>
    /// Cleared at the start of every submit, so a later failed check drops a name that an earlier
    /// submit accepted.
    /// </summary>
    private bool mIsCheckedShipName;

    void Awake()
    {
        mInpShipName = transform.Find("Main/ShipName/ShipName").GetComponent<UIInput>();
        mIftv = transform.Find("Main/Select/List/ScrollView").GetComponent<UIInfiniteTableView>();

        // Enter in the field fires onSubmit, so it runs OnBtnSubmit just as the input button does.
        mInpShipName.onReturnKey = UIInput.OnReturnKey.Submit;
        var onEvent = new EventDelegate(this, "OnBtnSubmit");
        EventDelegate.Add(mInpShipName.onSubmit, onEvent);

        this.SetBtnHandler("Main/BtnChange", "OnBtnChange");
        this.SetBtnHandler("Top/BtnClose", "OnBtnClose");
        this.SetBtnHandler("Main/ShipName/BtnInput", "OnBtnSubmit");
    }

    protected override void Refresh()
    {
        mShopItemUids = GameDataManager.instance.GetShopItemByItemType(Protocol.MsgShopItem.ItemType.EQUIPMENT, Protocol.MsgShopItem.WhereType.SHOP_PACKAGE, true);

        mIftv.InitOrRefresh(mShopItemUids.Count,
        (UIInfiniteTableCellItem item, int index) =>
        {
            var comp = item.Target.GetComponent<DlgShip_SelectPanelItem>();
            comp.SetData(mShopItemUids[index]);
            comp.SetOnBtnClick = () =>
            {
                MsgUserShip userShip = UserDataManager.instance.GetUserShipByShopUid(comp.ShopItem.uid);
                // Usable means owned and not expired, or the DEFAULT type, which needs no
                // ownership; this matches DlgShip_SelectPanelItem.UpdateActive, so a dimmed cell
                // opens the shop instead of selecting.
                bool isActive = (userShip != null && !UserDataManager.instance.IsExpiredShip(userShip)) || (GameDataManager.instance.GetUserShipTypeByUid(comp.ShopItem.uid) == ShipLobbyType.DEFAULT);
                if (isActive)
                {
                    mSelectedShopItemUid = comp.ShopItem.uid;
                    UpdateSelect();
                    SetShipName();
                }
                else
                {
                    var dlg = DlgInstantShop.Create(Protocol.MsgShopItem.ItemType.EQUIPMENT);
                    dlg.SetTitle(StringTable.Get(StringTable.ID.USTR_LOBBY));
                    dlg.SetDesc(StringTable.Get(StringTable.ID.USTR_DLG_SHOP_INSTANT_DESC));
                    dlg.SetShopType(Protocol.IngameShopType.PACKAGE);
                }
            };
        });

        // Cells are bound first so UpdateSelect finds them, and the name is set after the
        // selection so it belongs to the selected uid.
        DefaultSelect();
        SetShipName();
    }

    /// <summary>
    /// Takes the first package ship whose lobby type equals SelectedUserShip; if none matches,
    /// mSelectedShopItemUid keeps its old value, which is 0 on first open.
    /// </summary>
    private void DefaultSelect()
    {
        List<uint> uides = GameDataManager.instance.GetShopItemByItemType(Protocol.MsgShopItem.ItemType.EQUIPMENT, Protocol.MsgShopItem.WhereType.SHOP_PACKAGE, true);
        foreach ( uint shopUid in uides )
        {
            if (UserDataManager.instance.SelectedUserShip == GameDataManager.instance.GetUserShipTypeByUid(shopUid))
            {
                mSelectedShopItemUid = shopUid; // 선택한 비행선
                break;
            }
        }

        UpdateSelect();
    }

    private void UpdateSelect()
    {
        // Walks only the cell items the table holds and highlights the one whose uid equals the
        // selection.
        foreach (UIInfiniteTableCellItem item in mIftv.List)
        {
            DlgShip_SelectPanelItem comp = item.Target.GetComponent<DlgShip_SelectPanelItem>();
            comp.Select(comp.ShopItem.uid == mSelectedShopItemUid);
        }
    }

    /// <summary>
    /// Fallback name: the localized name of the first package ship, or empty when the list is empty
    /// or that item is not found.
    /// </summary>
    private string GetDefaultShipName()
    {
        string result = string.Empty;
        List<uint> uides = GameDataManager.instance.GetShopItemByItemType(Protocol.MsgShopItem.ItemType.EQUIPMENT, Protocol.MsgShopItem.WhereType.SHOP_PACKAGE, true);
        if (uides.Count > 0)
        {
            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(uides[0]);
            if (shopItem != null)
            {
                result = StringTable.Get(shopItem.name);
            }
        }

        return result;
    }

    /// <summary>
    /// Name order: the user's own name on an owned ship, then the selected item's localized name,
    /// then GetDefaultShipName; storing it in mPrevValue lets an unchanged submit be recognised.
    /// </summary>
    private void SetShipName()
    {
        string nickName = string.Empty;
        MsgUserShip userShip = UserDataManager.instance.GetUserShipByShopUid(mSelectedShopItemUid);
        if (userShip != null && !string.IsNullOrEmpty(userShip.name))
        {
            nickName = userShip.name; // 내가 설정한 선박명
        }
        else
        {
            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(mSelectedShopItemUid);
            if (shopItem != null)
            {
                nickName = StringTable.Get(shopItem.name);
            }
            else
            {
                nickName = GetDefaultShipName();
            }
        }

        if (!string.IsNullOrEmpty(nickName))
        {
            mInpShipName.value = nickName;
            mInpShipName.defaultText = nickName;
            mPrevValue = nickName;
        }
        else
        {
            mInpShipName.value = string.Empty;
            mInpShipName.defaultText = string.Empty;
            mPrevValue = string.Empty;
        }
        mInpShipName.SaveValue();
    }

    /// <summary>
    /// Has two paths: submitting untouched text on a cash ship of RARE3 or higher only focuses the
    /// field, and submitting changed text on a cash ship goes on to the name check.
    /// </summary>
    void OnBtnSubmit()
    {

        mIsCheckedShipName = false;

        mInpShipName.LoadValue();

        string strShipName = mInpShipName.value.Trim();

        var shopItem = GameDataManager.instance.GetShopItem(mSelectedShopItemUid);
        // Example: the field shows "Alpha", which equals mPrevValue, so submitting focuses the
        // field; after the user types "Beta", the else branch runs and then the validation below.
        if (strShipName.Equals(mPrevValue))
        {
            if (shopItem == null || shopItem.price.type != PriceType.CASH || GameDataManager.instance.GetUserShipTypeByUid(mSelectedShopItemUid) < ShipLobbyType.RARE3)
            {
                Toast.Show(StringTable.Get("ustr.package.name.change.condition"));
                return;
            }
            else
            {
                mInpShipName.isSelected = true;
                mPrevValue = strShipName;
                return;
            }
        }
        else
        {
            // Changed text still needs a cash-priced ship; the RARE3 test only gates the
            // untouched-text path.
            if (shopItem == null || shopItem.price.type != PriceType.CASH)
            {
                Toast.Show(StringTable.Get(StringTable.ID.USTR_PACKAGE_NAME_CHAGE_CONDITION));
                return;
            }
        }

        var shipInfo = UserDataManager.instance.GetUserShipByShopUid(mSelectedShopItemUid);
        if (!string.IsNullOrEmpty(strShipName))
        {
            Result resultCode = Result.SUCCESS;

            // A name equal to the ship's stored name skips the availability check and fails;
            // IsAvailableUserName gets 4 and 12 as length bounds.
            if (!shipInfo.name.Equals(strShipName) && StringTable.instance.IsAvailableUserName(strShipName, 4u, 12u, out resultCode))
            {
                // The accepted name waits here until OnBtnChange sends it.
                mIsCheckedShipName = true;
                mStrWillChangeShipName = strShipName;
                mPrevValue = strShipName;
                mInpShipName.value = strShipName;
                Toast.Show(StringTable.Get(StringTable.ID.USTR_DLG_SELECT_CHAR_POPUP_CHECKNAME_OK));
            }
            else
            {
                // Generic message for any other failure, such as an unchanged name, where
                // resultCode stays SUCCESS.
                string mesgBoxMesg = StringTable.Get(StringTable.ID.USTR_ERR_NAME_INVALID);
                if (resultCode == Result.NAME_INVALID_FORBIDDEN)
                {
                    mesgBoxMesg = StringTable.Get(StringTable.ID.USTR_ERR_NAME_FORBIDDEN);
                }
                else if (resultCode == Result.NAME_INVALID_RESTRICT_LENGTH)
                {
                    mesgBoxMesg = StringTable.Get(StringTable.ID.USTR_ERR_NAME_RESTRICTLENGTH);
                }

                mInpShipName.isSelected = false;
                Toast.Show(mesgBoxMesg);
                // Clearing both means the next submit compares the input against an empty string.
                mPrevValue = string.Empty;
                mInpShipName.value = string.Empty;
            }
        }

        mInpShipName.SaveValue();
    }

    /// <summary>
    /// Only the confirm callback reloads, and only when the active scene is a LobbyScene.
    /// </summary>
    private void ForceToReloadLobby()
    {
        var dialog = DlgMessageBox.Create(StringTable.Get(StringTable.ID.USTR_AIRSHIP_LOAD), DlgMessageBox.MsgBoxType.Confirm);
        dialog.setOkButtonTitle(StringTable.Get(StringTable.ID.USTR_OK));
        dialog.SetOnDialogMsg = (dlgMsg) =>
        {
            LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
            if(lobbyScene != null)
            {
                lobbyScene.OnReloadLobbySceneByExternal();
            }
        };
    }

    /// <summary>
    /// Sends the ship type together with the checked name, or an empty name when none was checked;
    /// otherwise shows a toast that nothing changed.
    /// </summary>
    private void OnBtnChange()
    {
        ShipLobbyType useShip = GameDataManager.instance.GetUserShipTypeByUid(mSelectedShopItemUid);

        bool isDiffSelectedShip = mSelectedShopItemUid != 0 && (UserDataManager.instance.SelectedUserShip != useShip);
        if (isDiffSelectedShip || mIsCheckedShipName)
        {
            string strName = string.Empty;
            if (mIsCheckedShipName)
            {
                strName = mStrWillChangeShipName;
            }
            Client.instance.RequestChangeUserShipInfo(strName, useShip);
        }
        else
        {
            Toast.Show(StringTable.Get(StringTable.ID.USTR_AIRSHIP_NONE_CHANGE));
        }
    }

    /// <summary>
    /// On success a ship change updates SelectedUserShip and offers a lobby reload; both success
    /// and the unavailable-name result rebuild the list and name field through Refresh.
    /// </summary>
    public void OnPacketRspChangeUserShipInfo(HttpResponseCode httpCode, Result resCode, RspChangeUserShipInfo rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            if (rsp.is_change_ship)
            {
                UserDataManager.instance.SelectedUserShip = GameDataManager.instance.GetUserShipTypeByUid(mSelectedShopItemUid);
                ForceToReloadLobby();
            }

            Refresh();
        }
        else if (resCode == Result.FAIL_CHANGE_NAME_UNAVAILABLE_SACRED)
        {
            Toast.Show(StringTable.Get(StringTable.ID.USTR_PACKAGE_NAME_CHAGE_CONDITION));
            Refresh();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Refreshes whatever the result codes are.
    /// </summary>
    public void OnPacketRspGetUserShip(HttpResponseCode httpCode, Result resCode, RspGetUserShip rspGetUserShip)
    {
        Refresh();
    }
}
