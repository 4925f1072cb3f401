/*
 * A gift panel listing instant monster gifts in an infinite table view, sorted by the choice in
 * its sort popup. Refresh updates the parent's message count, rebuilds the sorted list and then
 * shows or hides the empty-list message, which reads the list UpdateList has just built. When the
 * popup's sort choice changes, its callback rebuilds the list and scrolls back to the top. The
 * receive-gift response handler refreshes the panel, then shows a toast or a result dialog that
 * depends on the gift type, or an error message if the request failed.
 */
using System.Collections.Generic;

using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;


public class DlgGift_MonsterPanel : DlgGift_BasePanel
{
    Transform mTrScrollView;
    UIInfiniteTableView mITVList;
    UILabel mLblEmptyList;
    DlgGift_MonsterPanel_SortPopup mSortPopup;

    /// <summary>
    /// This is replaced with a fresh list from UserDataManager on each UpdateList, and the cell
    /// callback reads it by index.
    /// </summary>
    List<MsgUserGift> mUserGifts;

    private void Awake()
    {
        mTrScrollView = transform.Find("List");

        mITVList = transform.Find("List").GetComponent<UIInfiniteTableView>();
        mLblEmptyList = transform.Find("TxtMsg").GetComponent<UILabel>();
        mSortPopup = transform.Find("SortPopup").GetComponent<DlgGift_MonsterPanel_SortPopup>();

        mSortPopup.SetOnDeleSort = (DlgGift_MonsterPanel_SortPopup self, DlgGift_MonsterPanel_SortPopup.SortByType sortby) =>
        {
            // Returning true tells the popup the sort was handled; forcing the update resets the
            // scroll position for the new order.
            UpdateList(true);
            return true;
        };
    }

    public override void Refresh()
    {
        mParentDlg.UpdateMsgCount(DlgGift.PanelType.Monster);

        UpdateList();
        UpdateEmptyListMsg();
    }

    private void UpdateList(bool isForce = false)
    {
        // List.Sort is not stable, so gifts that compare equal may change places between
        // refreshes.
        mUserGifts = UserDataManager.instance.GetUserGiftInstantMonster();

        if (mSortPopup.SortBy == DlgGift_MonsterPanel_SortPopup.SortByType.Grade)
        {
            mUserGifts.Sort(CompareInstantMonsterGrade);
        }
        else
        {
            mUserGifts.Sort(CompareInstantMonsterExpireDate);
        }

        // The cell callback checks the index against the current list and does nothing for an
        // index outside it.
        mITVList.InitOrRefresh(mUserGifts.Count, (UIInfiniteTableCellItem item, int index) =>
        {
            if (index < 0 || mUserGifts.Count <= index)
            {
                return;
            }

            GameObject go = item.Target;
            DlgGift_Item script = go.GetComponent<DlgGift_Item>();
            script.SetData(mUserGifts[index]);
        });

        // Only a sort change forces this; a plain Refresh keeps the current scroll position.
        if (isForce)
        {
            mITVList.ResetPosition();
        }
    }

    /// <summary>
    /// This must run after UpdateList, because it reads the list that UpdateList built.
    /// </summary>
    private void UpdateEmptyListMsg()
    {
        bool bIsListEmpty = (mUserGifts.Count == 0);
        NGUITools.SetActive(mLblEmptyList.gameObject, bIsListEmpty);
    }

    /// <summary>
    /// Higher born grade comes first, and between equal grades the later expire date comes first.
    /// For example, gifts of grade 5 and grade 4 sort as 5 then 4, and two grade 5 gifts expiring
    /// at 200 and 100 sort as 200 then 100.
    /// </summary>
    private int CompareInstantMonsterGrade(MsgUserGift gift1, MsgUserGift gift2)
    {
        if (gift1.gift_type != MsgUserGift.GiftType.InstantMonster)
        {
            return -1;
        }

        MsgMonster monster1 = GameDataManager.instance.GetMonster(gift1.gift_uid, true);
        MsgMonster monster2 = GameDataManager.instance.GetMonster(gift2.gift_uid, true);

        if (monster1.born_grade > monster2.born_grade)
        {
            return -1;
        }

        if (monster1.born_grade < monster2.born_grade)
        {
            return 1;
        }

        if (gift1.expire_date > gift2.expire_date)
        {
            return -1;
        }

        if (gift1.expire_date < gift2.expire_date)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// The earlier expire date comes first, and between equal dates the higher born grade comes
    /// first. For example, expire dates 100 and 200 sort as 100 then 200, whatever their grades.
    /// </summary>
    private int CompareInstantMonsterExpireDate(MsgUserGift gift1, MsgUserGift gift2)
    {
        if (gift1.gift_type != MsgUserGift.GiftType.InstantMonster)
        {
            return -1;
        }

        if (gift1.expire_date < gift2.expire_date)
        {
            return -1;
        }

        if (gift1.expire_date > gift2.expire_date)
        {
            return 1;
        }

        MsgMonster monster1 = GameDataManager.instance.GetMonster(gift1.gift_uid, true);
        MsgMonster monster2 = GameDataManager.instance.GetMonster(gift2.gift_uid, true);

        if (monster1.born_grade > monster2.born_grade)
        {
            return -1;
        }
        if (monster1.born_grade < monster2.born_grade)
        {
            return 1;
        }

        return 0;
    }

    public void OnPacketRspReceiveUserGift(HttpResponseCode httpCode, Result resCode, RspReceiveUserGift rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // The panel is refreshed before any result is shown, so the received gift has already
            // left the list when the toast or dialog appears.
            Refresh();

            if (rsp.gift.gift_type == MsgUserGift.GiftType.InstantMonster)
            {
                MsgUserGift.MsgUserGiftInstantMonsterMeta monsterMeta = rsp.gift.instant_monster_meta;
                if (monsterMeta != null)
                {
                    MsgMonster monster = GameDataManager.instance.GetMonster(rsp.gift.gift_uid, true);
                    string _monsterName = StringTable.Get(monster.name);
                    string _toastMessage = string.Format(StringTable.Get("ustr.toast.receive.gift.system.instant_monster"), _monsterName);
                    Toast.Show(_toastMessage);
                }

                // A positive promise uid first records a user meta entry, then opens the promise
                // script dialog. When that dialog sends the "Close" message, a DlgPromise opens
                // for the same uid.
                if (rsp.gift.promise_uid > 0)
                {
                    MsgUserMeta userMeta = new MsgUserMeta();
                    userMeta.type = UserMetaType.PromiseAfterReceiveGift;
                    UserDataManager.instance.SetOrUpdateUserMeta(userMeta);

                    DlgPromise_Script dlgScript = Dialog.Create<DlgPromise_Script>();
                    dlgScript.SetOnDialogPreRefresh = () =>
                    {
                        dlgScript.SetData(rsp.gift.promise_uid);
                    };
                    dlgScript.SetOnDialogMsg = (string dlgMsg) =>
                    {
                        if (dlgMsg == "Close")
                        {
                            DlgPromise dlgPromise = Dialog.Create<DlgPromise>();
                            dlgPromise.SetOnDialogPreRefresh = () =>
                            {
                                dlgPromise.SetData(rsp.gift.promise_uid);
                            };
                        }
                    };
                }
            }
            else if (rsp.gift.gift_type == MsgUserGift.GiftType.InstantEgg)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(rsp.gift.gift_uid, true);
                // The egg name joins the monster's name and the soulstone word, and the toast then
                // formats it with the gift amount.
                string itemName = string.Format("{0} {1}", StringTable.Get(monster.name), StringTable.Get("ustr.dlg.monster.summon.button.soulstone"));

                string _toastMessage = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), rsp.gift.gift_amount, itemName);
                Toast.Show(_toastMessage);
            }
            else if (rsp.gift.gift_type == MsgUserGift.GiftType.DeliveryRuneBox)
            {
                MsgUserRune userRune = rsp.item.v_user_rune;
                if (userRune != null)
                {
                    // The normal box icon is the default, and the dragon box icon is used only
                    // when the item's icon name matches the given value. If the rune is missing
                    // from the response, no dialog is shown.
                    string boxIcon = "icon_rune_box_normal";
                    MsgItem item = GameDataManager.instance.GetItem(rsp.gift.gift_uid);
                    if (item != null && item.icon.Equals("icon_216_2"))
                    {
                        boxIcon = "icon_rune_box_dragon";
                    }
                        
                    DlgShop_NewRuneRecved dlg = Dialog.Create<DlgShop_NewRuneRecved>();
                    dlg.SetUserRuneDetail(userRune, boxIcon);
                }
            }
            else if (rsp.gift.gift_type == MsgUserGift.GiftType.DeliveryRandomMonsterSkillBook)
            {
                MsgUserMonsterSkillBook book = rsp.item.v_skill_book;
                if (book != null)
                {
                    MsgMonster rootMonster = GameDataManager.instance.GetMonster(book.root_monster_uid, true);
                    if (rootMonster != null)
                    {
                        DlgShop_NewRandomSkillBookRecved dlg = Dialog.Create<DlgShop_NewRandomSkillBookRecved>();
                        dlg.SetRandomMonsterSkillBookDetail(rootMonster);
                    }
                }
            }
            else if (rsp.gift.gift_type == MsgUserGift.GiftType.DeliveryRandomSuperStoneStuff)
            {
                MsgUserItem userItem = rsp.item.v_user_item;
                if (userItem != null)
                {
                    MsgItem item = GameDataManager.instance.GetItem(rsp.item.v_user_item.item_uid);
                    if (item != null)
                    {
                        DlgShop_NewRandomSuperStoneStuffRecved dlg = Dialog.Create<DlgShop_NewRandomSuperStoneStuffRecved>();
                        dlg.SetItemDetail(rsp.item.v_user_item);
                    }
                }
            }
            else
            {
                // Any other gift type falls back to a plain received toast that uses the gift's
                // uid and amount.
                ShowReceivedToast(rsp.gift.gift_uid, rsp.gift.gift_amount);
            }
        }
        else if (resCode == Result.NOT_EXIST_ITEM_UID)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.err.item.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.NOT_ENOUGH_SLOT_FOR_SOULSTONE)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.soulstone.inventory.full"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
