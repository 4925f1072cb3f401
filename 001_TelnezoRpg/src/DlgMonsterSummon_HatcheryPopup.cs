/*
 * Lists the player's monster eggs from game data in an infinite table view, keeps one egg
 * selected, and hatches it either singly or as a batch. The preview child calls back into this
 * dialog to update its summon button and batch checkbox, and to start a summon. OnBtnSummon stores
 * two delegates: a pre-check and the server request. It runs them only after a positive answer in
 * the confirmation box. The reply reaches OnPacketRspMonsterSummonByEgg, whose coroutine plays the
 * egg cut scene and refreshes the list. The cut scene's re-summon button reuses the same stored
 * delegates, so a repeat hatch keeps the egg and batch choice of the last OnBtnSummon.
 */
using Protocol;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgMonsterSummon_HatcheryPopup : Dialog
{
    private DlgMonsterSummon_Preview mMonsterPreview;

    private Transform mTrScrollView;
    private UIInfiniteTableView mTableView;

    /// <summary>
    /// Row index of the selected egg, or -1 when nothing is selected; at -1, UpdateList selects row
    /// 0 automatically.
    /// </summary>
    private int mLastSelectedIndex = -1;

    /// <summary>
    /// Pre-check stored by OnBtnSummon. It returns false after opening the inventory or gold
    /// dialog, and true when the summon may be requested.
    /// </summary>
    public delegate bool deleOnSummonBtn();
    public deleOnSummonBtn SetOnSummonBtn;
    private delegate void deleRequestEgg();
    private deleRequestEgg DeleRequestEgg;
    private DlgMonsterSummon_HatcheryItem mLastSelected;
    /// <summary>
    /// Set from the pre-check result when the cut scene's re-summon button is pressed. It is read
    /// when the full scene closes, to decide whether to send another request. It is cleared at the
    /// start of each reply coroutine.
    /// </summary>
    private bool mIsContinuedEgg = false;

    public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_HatcheryPopup";

    private MsgUserItem mLastSelectedUserItem;
    private MsgPrice mLastSelectedPrice;
    /// <summary>
    /// The default of 10 is overwritten in OnDialogInit by the "summon.do.hatch.replay.times"
    /// setting.
    /// </summary>
    private int mMultipleSummonMaxCount = 10;
    /// <summary>
    /// Eggs whose grade is at or below this value may be hatched as a batch (see
    /// IsAvailGradeMultipleSummon).
    /// </summary>
    private int mMultipleSummonMaxGrade;

    private DlgMonster3DInfo dlgInfo;

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        mMultipleSummonMaxGrade = GameDataManager.GetSetting("summon.do.hatch.10.times.egg.grade").v_int;
        mMultipleSummonMaxCount = GameDataManager.GetSetting("summon.do.hatch.replay.times").v_int;

        mTrScrollView = GetDialogChild("List/ScrollView");
        mTableView = mTrScrollView.GetComponent<UIInfiniteTableView>();
        mMonsterPreview = GetDialogChild("DlgMonsterSummon_Preview").GetComponent<DlgMonsterSummon_Preview>();        

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
        base.OnDialogShow();

        mMonsterPreview.SetButtonTitle(StringTable.Get("ustr.summon.hatchery.do.hatch"));
        mMonsterPreview.SetOnSummon = (bSummon) =>
        {
            OnBtnSummon(bSummon);
        };
        mMonsterPreview.SetUpdateBtnSummon = (btnSummon, bMultipleSummon) =>
        {
            UpdateBtnSummon(btnSummon, bMultipleSummon);
        };
        mMonsterPreview.SetUpdateBtnMultipleSummonCheck = (checkBox) =>
        {
            UpdateBtnMultipleSummonCheck(checkBox);
        };
    }

    protected override void OnDialogRefresh()
    {
        base.OnDialogRefresh();

        UpdateList(true);
    }

    protected override void OnDialogHide(bool hideBySystem = false)
    {
        base.OnDialogHide(hideBySystem);


        mLastSelected = null;
        mLastSelectedIndex = -1;
    }

    private void Refresh()
    {

    }

    private void UpdateList(bool force = false)
    {
        // Row index maps straight into this list. UpdateBtnSummon and UpdateBtnMultipleSummonCheck
        // repeat the same query and index it with mLastSelectedIndex, so they rely on the same
        // order.
        List<MsgItem> eggs = GameDataManager.instance.GetItemsByType(MsgItem.ItemType.ItemTypeMonsterEgg);
        int totalLength = eggs.Count;

        // Read after InitOrRefresh returns, so the first egg is auto-selected only if the fill
        // callback ran for row 0 during that call.
        DlgMonsterSummon_HatcheryItem itemFirst = null;
        mTableView.InitOrRefresh(totalLength, (UIInfiniteTableCellItem item, int index) =>
        {
            var go = item.Target;
            if (go == null)
            {
                return;
            }

            var hatcheryItem = go.GetComponent<DlgMonsterSummon_HatcheryItem>();
            if (hatcheryItem == null)
            {
                return;
            }

            hatcheryItem.SetData(eggs[index]);

            // Selection handler: it unhighlights the previous item and caches the new item's user
            // item and price. It reloads the preview only when the row index changes, so
            // re-running it for the same row restores the state without resetting the preview.
            hatcheryItem.SetOnBtnSelect = (selectedItem) =>
            {
                if (mLastSelected != null)
                {
                    mLastSelected.Select(false);
                }
                mLastSelected = selectedItem;
                mLastSelectedUserItem = mLastSelected.UserItem;
                mLastSelectedPrice = mLastSelected.Price;
                mLastSelected.Select(true);


                if (mLastSelectedIndex != index)
                {
                    mMonsterPreview.SetData(mLastSelected.Item);
                }

                mLastSelectedIndex = index;
                return true;
            };

            hatcheryItem.Select(false);

            // With an existing selection, the cell showing that index re-runs the handler, which
            // restores its highlight and the cached user item and price after the cell is
            // refilled.
            if (mLastSelectedIndex >= 0)
            {
                if (mLastSelectedIndex == index)
                {
                    hatcheryItem.SetOnBtnSelect.Invoke(hatcheryItem);
                }
                else
                {
                    hatcheryItem.Select(false);
                }
            }
            else
            {
                if (index == 0)
                {
                    itemFirst = hatcheryItem;
                }
            }
        }, null);
        // Only the refresh path passes force, which scrolls the table back to its start.
        if (force)
        {
            mTableView.ResetPosition();
        }

        if (itemFirst != null)
        {
            itemFirst.SetOnBtnSelect.Invoke(itemFirst);
        }

        // With no eggs, the "TxtMsg" child is shown and the preview switches to its empty state.
        bool isEmpty = (totalLength == 0);
        NGUITools.SetActive(GetDialogChild("TxtMsg").gameObject, isEmpty);
        if (isEmpty)
        {
            mMonsterPreview.ShowEmpty(true);
        }
    }

    /// <summary>
    /// The button starts disabled. With a selected item, the price becomes unit price × nSize when
    /// a batch is allowed, for example a unit price of 100 with 25 eggs owned and a maximum of 10
    /// gives 1000. The else branch only has an index: it enables the button when at least one of
    /// that egg is owned, and sets no price.
    /// </summary>
    private void UpdateBtnSummon(DlgMonsterInven_PriceBtn btnSummon, bool bMultipleSummon)
    {

        btnSummon.SetState(false);

        if (mLastSelected != null)
        {
            var bMultipleSummonable = bMultipleSummon && IsAvailGradeMultipleSummon(mLastSelected.Item);
            var nSize = Mathf.Min(mMultipleSummonMaxCount, mLastSelected.UserItem != null ? (int)mLastSelected.UserItem.item_count : 1);

            // A new MsgPrice is built so the multiplication below leaves the cached
            // mLastSelectedPrice unchanged.
            var price = new MsgPrice();
            price.type = mLastSelectedPrice.type;
            price.price = mLastSelectedPrice.price;

            price.price = bMultipleSummonable ? mLastSelectedPrice.price * (uint)nSize : mLastSelected.Price.price;
            btnSummon.SetPrice(price);
            btnSummon.SetState(mLastSelected.IsSummonable);
        }
        else if(mLastSelectedIndex != -1)
        {
            List<MsgItem> eggs = GameDataManager.instance.GetItemsByType(MsgItem.ItemType.ItemTypeMonsterEgg);
            var egg = UserDataManager.instance.GetUserItemByUid(eggs[mLastSelectedIndex].uid);
            if (egg != null && egg.item_count > 0)
            {
                btnSummon.SetState(true);
            }
        }
    }

    /// <summary>
    /// The checkbox is visible only when the user has batch authority and the egg's grade is within
    /// mMultipleSummonMaxGrade. It is clickable and fully opaque only when at least one egg is
    /// owned; otherwise it is disabled at alpha 0.3.
    /// </summary>
    private void UpdateBtnMultipleSummonCheck(CheckBox checkBox)
    {

        MsgUserItem userItem = null;
        MsgItem eggItem = null;

        if (mLastSelected != null)
        {
            userItem = mLastSelected.UserItem;
            
            if (mLastSelected.Item != null)
            {
                eggItem = GameDataManager.instance.GetItem(mLastSelected.Item.uid);
            }
        }
        else if (mLastSelectedIndex != -1)
        {
            List<MsgItem> eggs = GameDataManager.instance.GetItemsByType(MsgItem.ItemType.ItemTypeMonsterEgg);
            userItem = UserDataManager.instance.GetUserItemByUid(eggs[mLastSelectedIndex].uid);
            eggItem = GameDataManager.instance.GetItem(eggs[mLastSelectedIndex].uid);
        }

        var bAuthority = UserDataManager.instance.IsAvailableMultipleSummon();
        var bSummon = bAuthority && IsAvailGradeMultipleSummon(eggItem);

        NGUITools.SetActive(checkBox.gameObject, bSummon);

        bool isAvail = (userItem != null && userItem.item_count != 0u);
        UIButton btn = checkBox.GetComponent<UIButton>();
        btn.isEnabled = isAvail;

        UIWidget bg = checkBox.GetComponent<UIWidget>();
        bg.alpha = isAvail ? 1f : 0.3f;
    }

    private void OnBtnSummon(bool bMultipleSummon)
    {
        // Blocks the confirmation box when there is no selected egg or none is owned.
        if (mLastSelectedUserItem == null || mLastSelectedUserItem.item_count <= 0 || 
            mLastSelected == null || mLastSelected.Item == null)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.no.egg"), Toast.ToastTimeType.Normal, false);
            return;
        }

        // 부화 시도
        SetOnSummonBtn = () =>
        {
            // Inventory check: for example, 95 monsters owned plus 10 to summon is 105, which is
            // over a capacity of 100, so the inventory dialog opens and the request is not sent.
            int nWillSummonCount = GetWillSummonCount(bMultipleSummon);
            var count = UserDataManager.instance.UserMonsterCount + nWillSummonCount;
            if (count > UserDataManager.instance.User.MonsterInvenCnt)
            {
                Utils.ShowMaxOrExtendMonsterInvenDialog(string.Empty, null);

                return false;
            }

            var willSummonPrice = GetSummonPrice(bMultipleSummon);
            if (!UserDataManager.instance.IsAvailableToBuy(willSummonPrice))
            {
                // Shortfall passed to the gold dialog is the price minus current gold, floored at
                // zero; for example, a price of 1000 with 700 gold gives 300.
                var priceGold = willSummonPrice.price - UserDataManager.instance.User.Gold;
                Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.do.summon"), (uint)Mathf.Max((int)priceGold, 0), null, false);
                
                return false;
            }

            return true;
        };

        DeleRequestEgg = () =>
        {
            // Reads mLastSelected when it runs, not when it was stored, so a later selection
            // change alters which egg is requested.
            Client.instance.RequestMonsterSummonByEgg(mLastSelected.Item.uid, bMultipleSummon);
        };

        // The box shows the price from GetSummonPrice. On a positive answer the pre-check runs,
        // and the request goes out only if it returns true.
        var dlg = DlgMessageBox.CreateBuyBox(StringTable.Get("ustr.dlg.monster.summon.egg.notice"),
            string.Empty,
            StringTable.Get("ustr.dlg.summon.egg.title"),
            GetSummonPrice(bMultipleSummon));
        dlg.setOkButtonTitle(StringTable.Get("ustr.summon.hatchery.do.hatch"));
        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                if (SetOnSummonBtn != null)
                {
                    bool result = SetOnSummonBtn();
                    if (result)
                    {
                        if(DeleRequestEgg != null)
                        {
                            DeleRequestEgg();
                        }
                    }
                }
            }
        };
    }

    private IEnumerator CoOnRspMonsterSummonByEgg(RspMonsterSummonByEgg rsp)
    {
        // Resets so a re-summon choice from an earlier cut scene does not trigger a request for
        // this reply.
        mIsContinuedEgg = false;

        // 스킵 리소스 로딩 대기
        while (true)
        {
            // Polls each frame until no object named "FullScene" exists, then waits one more
            // frame.
            GameObject goFullScene = GameObject.Find("FullScene");
            if (goFullScene == null) 
            {
                break;
            }
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForEndOfFrame();


        MsgMonsterEggCutScene cutScene = null;
        // Look up information regarding the intro egg was hatching.
        Protocol.MsgUserItem userItem = rsp.user_item;
        // Cut scene and egg name come from the item uid in the reply. If either is missing, the
        // cut scene is skipped and only the refreshes at the end run.
        MsgItem lastestItem = GameDataManager.instance.GetItem(userItem.item_uid);
        string eggName = string.Empty;
        if (lastestItem != null)
        {
            cutScene = GameDataManager.instance.GetMonsterEggCutScene(lastestItem.meta.cutscene_uid);
            eggName = GameDataManager.instance.GetMonsterEggName(lastestItem.meta.egg);
        }

        // Play intro scene.
        if (cutScene != null && !string.IsNullOrEmpty(eggName))
        {
            MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (show) =>
            {
                if (!show)
                {
                    // A single hatch, or a batch that yielded exactly one monster, shows the
                    // success toast and the 3D info dialog for user_monsters[0]. That dialog is
                    // created once and reused.
                    if (!rsp.multiple_summon || rsp.user_monsters.Count == 1)
                    {
                        Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.egg.hatch.success"), Toast.ToastTimeType.Normal, false);

                        if (dlgInfo == null)
                        {
                            dlgInfo = Dialog.Create<DlgMonster3DInfo>();
                        }
                        dlgInfo.IsUserMonter = true;
                        dlgInfo.SetBtnRune(false);
                        dlgInfo.UserMonster = rsp.user_monsters[0];
                        dlgInfo.Refresh();
                    }

                    UpdateList();

                    // Sends the next hatch only when the re-summon button's pre-check passed.
                    if (mIsContinuedEgg && DeleRequestEgg != null)
                    {
                        DeleRequestEgg();
                    }
                }
            };

            var monsters = new List<MsgUserMonster>();
            monsters.AddRange(rsp.user_monsters);
            MonoBehaviourSingleton<FullSceneManager>.instance.Egg(cutScene, eggName, monsters, lastestItem.uid);
            // Re-summon runs the same pre-check. Its result is stored so the hide callback above
            // can send the request once the full scene closes.
            FullSceneMonsterRelated.SetOnReSummonButton = () =>
            {
                if (SetOnSummonBtn != null)
                {
                    mIsContinuedEgg = SetOnSummonBtn();
                    return mIsContinuedEgg;
                }
                return false;
            };
        }

        // Runs right after the cut scene starts, not when it closes, so with a cut scene the list
        // is refreshed again by the hide callback.
        UpdateList();
        mMonsterPreview.RefreshBtnSummon();
        mMonsterPreview.RefreshBtnMultipleSummonCheck();
    }

    /// <summary>
    /// Batch count is min(max count, owned count), for example a max of 10 with 4 owned gives 4.
    /// The count is 1 when batch is off or the egg's grade is above mMultipleSummonMaxGrade.
    /// </summary>
    private int GetWillSummonCount(bool bMultipleSummon)
    {
        var bMultipleSummonable = bMultipleSummon && IsAvailGradeMultipleSummon(mLastSelected.Item);
        var nWillSummonCount = Mathf.Min(mMultipleSummonMaxCount, (int)mLastSelectedUserItem.item_count);
        if (!bMultipleSummonable)
        {
            nWillSummonCount = 1;
        }
        return nWillSummonCount;
    }

    private MsgPrice GetSummonPrice(bool bMultipleSummon)
    {
        MsgPrice willSummonPrice = new MsgPrice();
        willSummonPrice.type = mLastSelectedPrice.type;
        willSummonPrice.price = mLastSelectedPrice.price;

        // With the batch flag on but the grade too high, GetWillSummonCount returns 1, so the
        // price equals the unit price; for example, a unit price of 50 with a count of 4 gives
        // 200.
        willSummonPrice.price = (bMultipleSummon) ? mLastSelectedPrice.price * (uint)GetWillSummonCount(bMultipleSummon) : mLastSelectedPrice.price;
        return willSummonPrice;
    }
    private bool IsAvailGradeMultipleSummon(MsgItem item)
    {
        if (item == null)
            return false;

        return (item.grade <= mMultipleSummonMaxGrade);
    }

    #region Packet handlers
    /// <summary>
    /// Only a successful response starts the hatch coroutine; any other result shows the common
    /// error dialog for resCode.
    /// </summary>
    public void OnPacketRspMonsterSummonByEgg(Clover.HttpResponseCode httpCode, Result resCode, RspMonsterSummonByEgg rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            StartCoroutine(CoOnRspMonsterSummonByEgg(rsp));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    #endregion
}
