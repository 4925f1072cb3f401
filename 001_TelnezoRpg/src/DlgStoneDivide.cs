/*
 * Runs the dialog where the player splits a higher-grade beyond stone of one element into the
 * grade below it, for a price. OnDialogInit caches widgets. OnDialogShow builds the per-element
 * stone table with InitBeyondStoneInfo, selects a default stone, starts the tutorial or the NPC
 * greeting, then calls Refresh. A click on a list cell goes through SelectItem, which updates the
 * shared mSelectedItem and mSelectedUserItem, and then rebuilds the list. OnBtnDivide prices the
 * selection, confirms with the player, re-checks counts and sends the request with the button
 * disabled. OnPacketRspDivideBeyondStone reports the result, re-enables the button and refreshes
 * everything from the user's current stone counts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgStoneDivide : Dialog
{
    /// <summary>
    /// Sprite names swapped onto the NPC character by UpdateNPCPose: the normal pose for Enter and
    /// the smiling pose for Divide.
    /// </summary>
    private const string NPC_BLACKSMITH_NORMAL = "npc_blacksmith_normal";
    private const string NPC_BLACKSMITH_SMILE = "npc_blacksmith_smile";

    public static string Path = "UI/Lobby/StoneDivide/DlgStoneDivide";

    /// <summary>
    /// Font colour of the source stone count. It is used when the owned count reaches the divide
    /// count, and NOT_AVAILABLE is used otherwise.
    /// </summary>
    private readonly Color AVAILABLE = new Color(52.0f / 255.0f, 200.0f / 255.0f, 188.0f / 255.0f);
    private readonly Color NOT_AVAILABLE = new Color(229.0f / 255.0f, 79.0f / 255.0f, 68.0f / 255.0f);

    UIInfiniteTableView mTableview = null;
    /// <summary>
    /// One entry per distinct MonsterElementType in ascending order, each with three grade slots
    /// where slot index = grade - 1. The position in this list is the index stored in
    /// mAssocUid2Idx.
    /// </summary>
    List<CategorizedStone> mCategories;
    /// <summary>
    /// Maps a stone uid to its category index in mCategories. It is filled in step with
    /// mAssocUid2Item, and the two must have equal counts or InitBeyondStoneInfo rebuilds both.
    /// </summary>
    Dictionary<uint, int> mAssocUid2Idx = null;
    /// <summary>
    /// Maps a stone uid to its item definition, whose grade picks the slot when counts are filled
    /// in.
    /// </summary>
    Dictionary<uint, MsgItem> mAssocUid2Item = null;

    // widget
    UIWidget    mWdgCharacter = null;
    UILabel mSourceName = null;
    UILabel mTargetName = null;
    UILabel mSourceCount = null;
    UILabel mTargetCount = null;
    UIMakeCenter mMcSource = null;
    UIMakeCenter mMcTarget = null;
    BeyondStone_Item mSourceItem = null;
    BeyondStone_Item mTargetItem = null;
    UIButton mBtnDivide = null;
    DlgMonsterInven_PriceBtn mPriceBtnDivide = null;
    Common_NPCBalloon mNPCBalloon = null;

    /// <summary>
    /// The current selection as a category plus grade slot. As a struct field, its mutating methods
    /// act on the field itself, while RefreshDivideInfo receives a copy.
    /// </summary>
    private SelectedItem mSelectedItem;
    /// <summary>
    /// The user's owned record for the selected stone, looked up by uid in SelectItem. Null is
    /// treated as owning none: OnBtnDivide shows the lack message and the button stays disabled.
    /// </summary>
    private MsgUserItem  mSelectedUserItem;
    /// <summary>
    /// Discount event banner, shown only while the weekday element discount applies to the selected
    /// element.
    /// </summary>
    private UIRollingItem mServerEventBeyond;

    /// <summary>
    /// Only Enter produces a balloon message in UpdateNPCScript; Divide only matters for
    /// UpdateNPCPose.
    /// </summary>
    private enum NPCSrciptStat
    {
        Enter,
        Divide,
    }

    /// <summary>
    /// Until ResetData first runs, the default value has cateItem null and subItemIndex 0, not -1.
    /// </summary>
    private struct SelectedItem
    {
        public int subItemIndex;
        public CategorizedStone cateItem;

        /// <summary>
        /// Callers pass a grade slot of 0 or more, so only the upper bound is checked before the
        /// Select stat is added to the chosen stone.
        /// </summary>
        public void SetData(CategorizedStone item, int subIndex)
        {
            cateItem = item;
            subItemIndex = subIndex;

            // 선택하게 되면 Grey-Out 처리를 풀어준다.
            if(cateItem != null && subItemIndex < cateItem.stones.Length)
            {
                cateItem.stones[subItemIndex].AddStat(PossessedStoneCount.ItemStat.Select);
            }
        }

        /// <summary>
        /// Must run before SetData on a new selection so the previously chosen stone loses its
        /// Select stat and is greyed out again.
        /// </summary>
        public void ResetData()
        {
            if (cateItem != null && subItemIndex < cateItem.stones.Length)
            {
                cateItem.stones[subItemIndex].RemoveStat(PossessedStoneCount.ItemStat.Select);
            }
            cateItem = null;
            subItemIndex = -1;
        }

        /// <summary>
        /// Returns false while nothing is selected, so the first SelectItem call always applies.
        /// The category comparison goes through CategorizedStone.Equals.
        /// </summary>
        public bool IsEqual(CategorizedStone item, int subIndex)
        {
            if (cateItem != null)
            {
                return cateItem.Equals(item) && subItemIndex == subIndex;
            }
            return false;
        }
    }

    /// <summary>
    /// Every widget is found by a fixed hierarchy path. If a node is renamed, Find returns null and
    /// the chained GetComponent call throws a NullReferenceException.
    /// </summary>
    protected override void OnDialogInit()
    {
        Transform trf = transform;

        mTableview = trf.Find("Dialog/Main/Contents/LeftList/ScrollView").GetComponent<UIInfiniteTableView>();

        // NPC
        mWdgCharacter = trf.Find(@"Dialog/Main/ShopNPC/Character").GetComponent<UIWidget>();

        // Divide
        Transform trfChild = trf.Find(@"Dialog/Main/Contents/RightDetail/DivideInfo/Source");
        mMcSource       = trfChild.Find(@"Desc").GetComponent<UIMakeCenter>();
        mSourceName     = trfChild.Find(@"Desc/Txt").GetComponent<UILabel>();
        mSourceCount    = trfChild.Find(@"Desc/Number").GetComponent<UILabel>();
        mSourceItem     = trfChild.Find(@"Item").GetComponent<BeyondStone_Item>();

        trfChild        = trf.Find(@"Dialog/Main/Contents/RightDetail/DivideInfo/Result");
        mMcTarget       = trfChild.Find(@"Desc").GetComponent<UIMakeCenter>();
        mTargetName = trfChild.Find(@"Desc/Txt").GetComponent<UILabel>();
        mTargetCount = trfChild.Find(@"Desc/Number").GetComponent<UILabel>();
        mTargetItem = trfChild.Find(@"Item").GetComponent<BeyondStone_Item>();

        // 버튼
        mBtnDivide = trf.Find("Dialog/Main/Contents/RightDetail/Management/BtnDivide").GetComponent<UIButton>();
        // The price display component sits on the same GameObject as the divide button.
        mPriceBtnDivide = mBtnDivide.GetComponent<DlgMonsterInven_PriceBtn>();
        mPriceBtnDivide.SetText(StringTable.Get("ustr.do.decompose"));

        mServerEventBeyond = trf.Find(@"Dialog/Main/Contents/ServerEventBeyond").GetComponent<UIRollingItem>();

        mNPCBalloon = trf.Find(@"Dialog/Main/ShopNPC/Label").GetComponent<Common_NPCBalloon>();
    }

    /// <summary>
    /// Button handlers are bound by method name strings, so renaming OnBtnClose or OnBtnDivide
    /// breaks the binding.
    /// </summary>
    protected override void OnDialogShow()
    {
        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Main/Contents/RightDetail/Management/BtnDivide", "OnBtnDivide");

        // Must come before the mCategories check, because InitBeyondStoneInfo is what creates the
        // list.
        InitBeyondStoneInfo();

        if (mCategories.Count > 0)
        {
            // Selects the first element at grade slot 1, i.e. the grade 2 stone, which divides
            // down into slot 0.
            SelectItem( mCategories[0], 1);
        }

        // Tutorial
        CheckTutorial();

        // Refresh
        Refresh();
    }

    protected override void OnBtnClose()
    {
        base.OnBtnClose();
    }

    void OnBtnDivide()
    {
        Protocol.MsgPrice price = new Protocol.MsgPrice();

        // Upper limit on how many stones of one kind the user may hold, captured here for the
        // confirm callback.
        var maxCount = GameDataManager.GetSetting("max.beyond.stone").v_int;

        int idxSub = mSelectedItem.subItemIndex;
        // The destination is always the slot below the source. For example, source slot 2 (grade
        // 3) gives destination slot 1 (grade 2).
        int idxDst = idxSub - 1;

        CategorizedStone item = mSelectedItem.cateItem;
        if (item != null && idxSub < item.stones.Length)
        {
            price.price = item.stones[idxSub].dividePrice.price;
        }

        // 가격을 계산된 것으로 교체한다.
        bool bApplyEventDiscount = false;
        MsgRunningServerEvent eventConf = ServerEventManager.instance.GetRunningEventByType(Protocol.MsgRunningServerEvent.ServerEventType.MON_ELEMENT_ARRANGEMENT_DISCOUNT);
        // The discount applies only when the running event exists and the selected element matches
        // the element that GameTime maps to today. For example, price 1000 with val 0.2 gives
        // RoundToInt(800) = 800.
        if (eventConf != null && mSelectedItem.cateItem.typeElement == GameTime.GetDayOfWeekAsMonsterElementType())
        {
            price.price = (uint)Mathf.RoundToInt(price.price * (1 - eventConf.val));
        }

        if (price != null)
        {
            // Affordability is checked before the confirm box opens; the stone counts are checked
            // only after the player confirms.
            bool isAvailToBuy = UserDataManager.instance.IsAvailableToBuy(price);
            if (isAvailToBuy)
            {
                Dialog dialog = DlgMessageBox.CreateBuyBox(StringTable.Get("ustr.decompose.essence.confirm")
                    , StringTable.Get("ustr.decompose.essence.confirm.sub")
                    , StringTable.Get("ustr.decompose.essence")
                    , price
                    , DlgMessageBox.MsgBoxType.CancelableBuy).setOkButtonTitle(StringTable.Get("ustr.do.decompose"));

                if (dialog != null)
                {
                    // NPC 스크립트 갱신
                    UpdateNPCPose(NPCSrciptStat.Enter);

                    // The callback captures item, idxSub, idxDst and maxCount as they were at
                    // click time, and runs both stone-count checks again when the player accepts.
                    dialog.SetOnDialogMsg = (string dlgMsg) =>
                    {
                        if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                        {
                            if(mSelectedUserItem != null)
                            {
                                // 결정 개수가 충분한가?
                                if ((long)mSelectedUserItem.item_count < item.stones[idxSub].divideCount)
                                {
                                    DlgMessageBox.Create(StringTable.Get("ustr.decompose.essence.lack"), DlgMessageBox.MsgBoxType.Confirm);
                                    return;
                                }

                                if(idxDst > -1 && idxDst < item.stones.Length)
                                {
                                    // 획득할 결정의 개수가 최대가 될 수 있는가?
                                    MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(item.stones[idxDst].item.uid);
                                    // Compares the held destination count plus one against
                                    // max.beyond.stone. For example, with a limit of 99 and 99
                                    // already held, 100 > 99 shows the full message and no request
                                    // is sent.
                                    if (userItem != null && (long)(userItem.item_count + 1)> maxCount)
                                    {
                                        DlgMessageBox.Create(StringTable.Get("ustr.decompose.essence.full"), DlgMessageBox.MsgBoxType.Confirm);
                                        return;
                                    }
                                }

                                // The button stays disabled until OnPacketRspDivideBeyondStone
                                // re-enables it, which blocks repeated requests while one is
                                // pending.
                                EnableBtnDivide(false);
                                Client.instance.RequestDivideBeyondStone(mSelectedUserItem.item_uid);
                            }
                            else
                            {
                                DlgMessageBox.Create(StringTable.Get("ustr.decompose.essence.lack"), DlgMessageBox.MsgBoxType.Confirm);
                            }
                        }
                    };
                }
            }
            else
            {
                // 비용이 부족하면 해당 하는 개별 팝업을 보여줌
                if (price.type == PriceType.PT_COIN || price.type == PriceType.PT_RUNE || price.type == PriceType.PT_POINT)
                {
                    Utils.ShowCommonErrorDialog(Protocol.Result.PURCHASE_FAIL_NOT_ENOUGH_POINT);
                }
                else if (price.type == PriceType.PT_RUBY)
                {
                    Utils.ShowCommonErrorDialog(Protocol.Result.PURCHASE_FAIL_NOT_ENOUGH_RUBY);
                }
                else if (price.type == PriceType.PT_GOLD)
                {
                    // 자동 결제 or 골드샵
                    Utils.GoldInstantBuyOrShop(string.Empty, price.price - UserDataManager.instance.User.Gold);
                }
            }
        }
    }

    /// <summary>
    /// Called on show and on every list refresh. The category list is built once, the uid maps are
    /// rebuilt only when they are empty or their counts differ, and stone counts are re-read from
    /// user data on every call.
    /// </summary>
    void InitBeyondStoneInfo()
    {
        if (mAssocUid2Idx == null)
            mAssocUid2Idx = new Dictionary<uint, int>();

        if (mAssocUid2Item == null)
            mAssocUid2Item = new Dictionary<uint, MsgItem>();

        int index, subIndex;
        int count = 0;
        int gradeIndex;
        MsgItem item;

        if (mCategories == null)
        {
            // Distinct removes enum names that share a numeric value, and the sort orders by
            // underlying value, so category order follows the enum values.
            var values = System.Enum.GetValues(typeof(Protocol.MonsterElementType)).Cast<Protocol.MonsterElementType>().Distinct().ToList();
            values.Sort((lhs, rhs) => lhs.CompareTo(rhs));
            count = values.Count;
            mCategories = new List<CategorizedStone>();
            for (index = 0; index < count; ++index)
            {
                CategorizedStone newUnit = new CategorizedStone();

                newUnit.typeElement = values[index];
                // Three slots per element, one per grade 1 to 3.
                newUnit.stones      = new PossessedStoneCount[3] { new PossessedStoneCount(), new PossessedStoneCount(), new PossessedStoneCount() };

                mCategories.Add(newUnit);
            }
        }

        // Rebuilds both maps together, so a partial fill leaves no stale entries behind.
        if( mAssocUid2Idx.Count == 0 || mAssocUid2Item.Count == 0 ||
            mAssocUid2Idx.Count != mAssocUid2Item.Count)
        {
            mAssocUid2Idx.Clear();
            mAssocUid2Item.Clear();

            // 보유 중인 비욘드 스톤을 가져온다.
            List<MsgItem> beyondItems = GameDataManager.instance.GetAllBeyondStoneItems();
            if (beyondItems != null)
            {
                count = beyondItems.Count;
                for (index = 0; index < count; ++index)
                {
                    for (subIndex = 0; subIndex < mCategories.Count; ++subIndex)
                    {
                        // Each stone goes into the first category with the same element, then the
                        // inner loop breaks.
                        if(beyondItems[index].beyond_stone_data == mCategories[subIndex].typeElement)
                        {
                            // 등급 별로 회수하는 스탯린과 가격
                            int num = 0;
                            Protocol.MsgPrice price = null;

                            // Common stones use the common settings, and elements up to MET_DARK
                            // use the element settings. Grade 2 reads mid.to.low and grade 3 reads
                            // high.to.mid. Grade 1, or an element above MET_DARK, keeps num 0 and
                            // a null price.
                            if(beyondItems[index].beyond_stone_data == MonsterElementType.MET_COMMON)
                            {
                                if (beyondItems[index].grade == 2)
                                {
                                    num = GameDataManager.GetSetting("starstone.divide.mid.to.low.common").v_int;
                                    price = GameDataManager.GetSetting("starstone.divide.mid.to.low.common.price").v_price;
                                }
                                else if (beyondItems[index].grade == 3)
                                {
                                    num = GameDataManager.GetSetting("starstone.divide.high.to.mid.common").v_int;
                                    price = GameDataManager.GetSetting("starstone.divide.high.to.mid.common.price").v_price;
                                }
                            }
                            else if(beyondItems[index].beyond_stone_data <= MonsterElementType.MET_DARK)
                            {
                                if (beyondItems[index].grade == 2)
                                {
                                    num = GameDataManager.GetSetting("starstone.divide.mid.to.low.element").v_int;
                                    price = GameDataManager.GetSetting("starstone.divide.mid.to.low.element.price").v_price;
                                }
                                else if (beyondItems[index].grade == 3)
                                {
                                    num = GameDataManager.GetSetting("starstone.divide.high.to.mid.element").v_int;
                                    price = GameDataManager.GetSetting("starstone.divide.high.to.mid.element.price").v_price;
                                }
                            }

                            // Grades 1, 2 and 3 map to slots 0, 1 and 2.
                            gradeIndex = (int)beyondItems[index].grade - 1;
                            mCategories[subIndex].index = subIndex;
                            mCategories[subIndex].stones[gradeIndex].item       = beyondItems[index];
                            mCategories[subIndex].stones[gradeIndex].stoneCount = 0;
                            mCategories[subIndex].stones[gradeIndex].divideCount = num;
                            mCategories[subIndex].stones[gradeIndex].dividePrice = price;

                            // Dictionary.Add throws ArgumentException if the same uid appears
                            // twice in the item list.
                            mAssocUid2Idx.Add(beyondItems[index].uid, subIndex);
                            mAssocUid2Item.Add(beyondItems[index].uid, beyondItems[index]);
                            break;
                        }
                    }
                }
            }
        }

        // 아이템 개수를 끼워 넣는 작업
        for (index = 0; index < mCategories.Count; ++index)
        {
            for (subIndex = 0; subIndex < mCategories[index].stones.Length; ++subIndex)
            {
                mCategories[index].stones[subIndex].stoneCount = 0;
            }
        }

        var beyondUserItems = UserDataManager.instance.GetAllUserBeyondStoneCount();
        foreach (KeyValuePair<uint, MsgUserItem> pair in beyondUserItems)
        {
            // Owned uids that are absent from either map are skipped; the grade from the mapped
            // definition picks the slot.
            if(mAssocUid2Idx.TryGetValue(pair.Key, out index) &&
                mAssocUid2Item.TryGetValue(pair.Key, out item))
            {
                if(index < mCategories.Count)
                {
                    mCategories[index].stones[item.grade - 1].stoneCount = pair.Value.item_count;
                }
            }
        }
    }

    /// <summary>
    /// Reloads the list, which also re-reads counts, before redrawing the detail panel and button
    /// from the current selection.
    /// </summary>
    void Refresh()
    {
        RefreshStoneList();
        RefreshDivideInfo(mSelectedItem);
    }

    // 튜토리얼이 실행 중인 O/X
    void CheckTutorial()
    {
        // Skips the tutorial and greets straight away when the tutorial flag is already set or
        // this lookup returns 0.
        uint scriptUid = GameDataManager.instance.GetUidByString("npc.tseq.stonedecompose.01");
        if (SettingDataManager.instance.ShowTutorialStoneDivide == true || scriptUid == 0)
        {
            // Stone Divide Tutorial에 이미 진행이 되었다면
            UpdateNPCScript(NPCSrciptStat.Enter);
        }
        else
        {
            // Stone Bag Tutorial 숨김 처리
            mWdgCharacter.color = Color.black;

            // The tutorial component is attached to the global main GameObject, not to this
            // dialog.
            TutorialBase bgCtrl = (TutorialBase)GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialStoneDivide));
            bgCtrl.Run((tu, completed) => {
                if (completed == true)
                {
                    // Tutorial을 완료 했다는 옵션을 적용
                    SettingDataManager.instance.ShowTutorialStoneDivide = true;

                    // Stone Bag Tutorial 숨김 처리 (해제)
                    mWdgCharacter.color = Color.white;

                    UpdateNPCScript(NPCSrciptStat.Enter);
                }
            });
        }
    }

    /// <summary>
    /// Calls InitBeyondStoneInfo on every refresh so each cell shows current counts.
    /// </summary>
    void RefreshStoneList()
    {
        InitBeyondStoneInfo();

        if (mTableview != null)
        {
            mTableview.InitOrRefresh(mCategories.Count ,(cellItem, index) =>
            {
                GameObject cell = cellItem.Target.gameObject;
                do
                {
                    // Guards against cell indices outside the category list; such cells are left
                    // as they are.
                    if(index >= mCategories.Count || index < 0)
                    {
                        break;
                    }

                    DlgStoneCombine_item item = cell.GetComponent<DlgStoneCombine_item>();
                    // Binds the shared list cell type with false as the first argument to Refresh.
                    item.Refresh(false, mCategories[index]);
                    item.OnBtnClicked = (selectedItem, gradeIndex) => {

                        if (selectedItem != null && gradeIndex > -1)
                        {
                            // After a valid click, the selection changes and the whole list is
                            // rebuilt so the Select stat change shows on the cells.
                            SelectItem(selectedItem, gradeIndex);
                            RefreshStoneList();
                        }
                    };
                } while (false);
            });

            mTableview.ResetPosition();
        }
    }

    void SelectItem(CategorizedStone item, int gradeIndex)
    {
        // Repeating the current selection does nothing, so the stat flags and the user item lookup
        // are not redone.
        if(mSelectedItem.IsEqual(item, gradeIndex) == false)
        {
            mSelectedItem.ResetData();
            mSelectedItem.SetData(item, gradeIndex);
            if (mSelectedItem.cateItem != null)
            {
                if (mSelectedItem.cateItem.stones != null && gradeIndex < mSelectedItem.cateItem.stones.Length)
                {
                    var msgItem = mSelectedItem.cateItem.stones[gradeIndex].item;
                    // The owned record is looked up by the stone's uid at selection time, and it
                    // is looked up again on the next SelectItem call.
                    mSelectedUserItem = UserDataManager.instance.GetUserItemByUid(msgItem.uid);
                }
            }

            RefreshDivideInfo(mSelectedItem);
        }
    }

    /// <summary>
    /// Fills the source and result panels only when a lower slot exists. With slot 0 selected,
    /// dstIndex is -1 and the panels keep their previous contents.
    /// </summary>
    void UpdateDivideInfo(CategorizedStone item, int gradeIndex)
    {
        if(mSourceName != null && mSourceCount != null && mSourceItem != null &&
            mTargetName != null && mTargetItem != null && mTargetItem != null &&
            item != null && item.stones != null && gradeIndex < item.stones.Length)
        {
            int srcIndex    = gradeIndex;
            int dstIndex    = gradeIndex - 1;
            int capacity    = item.stones.Length;

            if (srcIndex > -1 && srcIndex < capacity &&
                dstIndex > -1 && dstIndex < capacity)
            {
                MsgItem srcItem = item.stones[srcIndex].item;
                MsgItem dstItem = item.stones[dstIndex].item;

                if (srcItem != null && dstItem != null)
                {
                    // 분해에 필요한 개수가 충분한지?
                    bool isLackBeyondStone = false;
                    uint ownBeyondCount = 0;
                    if(mSelectedUserItem != null)
                    {
                        ownBeyondCount = mSelectedUserItem.item_count;
                    }

                    // The flag is true when the owned count covers the divide count. For example,
                    // 7 owned with divideCount 5 gives true and the AVAILABLE colour.
                    if ((long)ownBeyondCount >= item.stones[srcIndex].divideCount)
                    {
                        isLackBeyondStone = true;
                    }

                    // source
                    mSourceName.text    = StringTable.Get(srcItem.name);
                    mSourceName.ShrinkContentWithHeight( 20 );
                    mSourceCount.text   = string.Format("x{0}", item.stones[srcIndex].divideCount);
                    mMcSource.Reposition();
                    mSourceItem.SetData(srcItem, ownBeyondCount, false, false, BeyondStone_Item.BeyondType.HaveCount);
                    mSourceItem.SetFontColor( isLackBeyondStone ? AVAILABLE : NOT_AVAILABLE);

                    // target
                    mTargetName.text = StringTable.Get(dstItem.name);
                    mTargetName.ShrinkContentWithHeight( 20 );
                    // The result count label always shows x5, and the result icon is set with a
                    // count of 0.
                    mTargetCount.text = string.Format("x{0}", 5);
                    mMcTarget.Reposition();
                    mTargetItem.SetData(dstItem, 0, true, false, BeyondStone_Item.BeyondType.HaveCount, true);
                }
            }
        }
    }

    /// <summary>
    /// Sets the button price, the discount banner and the enabled state for the selected slot.
    /// </summary>
    void UpdateBtnDivide(CategorizedStone item, int gradeIndex)
    {
        if(item != null)
        {
            if(item.stones != null)
            {
                if(gradeIndex < item.stones.Length)
                {
                    MsgPrice price = new MsgPrice();
                    price.price = item.stones[gradeIndex].dividePrice.price;
                    if (price != null)
                    {
                        // The banner is hidden first and shown again only if the discount branch
                        // below runs, so it never lingers after the selection changes.
                        NGUITools.SetActive(mServerEventBeyond.gameObject, false);

                        // 가격을 계산된 것으로 교체한다.
                        bool bApplyEventDiscount = false;
                        MsgRunningServerEvent eventConf = ServerEventManager.instance.GetRunningEventByType(Protocol.MsgRunningServerEvent.ServerEventType.MON_ELEMENT_ARRANGEMENT_DISCOUNT);
                        if (eventConf != null && mSelectedItem.cateItem.typeElement == GameTime.GetDayOfWeekAsMonsterElementType())
                        {
                            price.price = (uint)Mathf.RoundToInt(price.price * (1 - eventConf.val));

                            // Gives the banner the event's expiry time, shown at a fixed width of
                            // 290.
                            long expiredTime = ProtoMsgExtensions.GetEventExpiredTime(eventConf);
                            NGUITools.SetActive(mServerEventBeyond.gameObject, true);
                            mServerEventBeyond.SetData(ServerEventHelper.GetEventTitleString(eventConf), expiredTime, UIRollingItem.BackgroundType.BT_1, new Vector2(290f, UIRollingItem.HEIGHT));
                        }

                        mPriceBtnDivide.SetPrice(price, 1);
                    }

                    bool bEnabled = false;
                    // 분해에 필요한 개수가 충분한지?
                    if (mSelectedUserItem != null)
                    {
                        // The button is enabled only when the owned count reaches divideCount;
                        // with no owned record it stays disabled.
                        if(mSelectedUserItem.item_count >= item.stones[gradeIndex].divideCount)
                        {
                            bEnabled = true;
                        }
                    }

                    EnableBtnDivide(bEnabled);
                }
            }
        }
    }

    void EnableBtnDivide(bool bEnable)
    {
        mBtnDivide.isEnabled = bEnable;
    }

    /// <summary>
    /// Draws the detail panels before the button; both use the same copied selection.
    /// </summary>
    void RefreshDivideInfo(SelectedItem selItem)
    {
        UpdateDivideInfo(selItem.cateItem, selItem.subItemIndex);
        UpdateBtnDivide(selItem.cateItem, selItem.subItemIndex);
    }

    void UpdateNPCScript(NPCSrciptStat ss)
    {
        if (mNPCBalloon != null)
        {
            string sMessage = string.Empty;
            // Default
            string rnd = UnityEngine.Random.Range(1, 2).ToString("000");
            if (ss == NPCSrciptStat.Enter)
            {
                sMessage = StringTable.Get($"str.npc.blacksmith.tseq.default.{rnd}");
            }

            // Only Enter sets a message. For Divide, sMessage stays empty, so no balloon appears
            // and the pose is not changed here.
            if (string.IsNullOrEmpty(sMessage) == false)
            {
                mNPCBalloon.DelayTime = 0;
                mNPCBalloon.ShowMessage(sMessage, true);

                UpdateNPCPose(ss);
            }
        }
    }

    /// <summary>
    /// Swaps the character sprite by state. A widget without a UISprite is left unchanged.
    /// </summary>
    void UpdateNPCPose(NPCSrciptStat ss)
    {
        UISprite sprite = mWdgCharacter.GetComponent<UISprite>();
        if(sprite != null)
        {
            if(ss == NPCSrciptStat.Enter)
            {
                sprite.spriteName = NPC_BLACKSMITH_NORMAL;
            }
            else if(ss == NPCSrciptStat.Divide)
            {
                sprite.spriteName = NPC_BLACKSMITH_SMILE;
            }
        }
    }

    /// <summary>
    /// Shows the success band for the stone received from a divide, with an icon built from the
    /// item definition looked up by uid.
    /// </summary>
    private void CreateMessageBandByTargetStone(uint targetItemUid)
    {
        DlgMessageBand messageBand = Dialog.Create<DlgMessageBand>();
        if (messageBand != null)
        {
            // The icon prefab is instantiated as a new object for each band and handed to the band
            // in SetData.
            GameObject objTarget = ResourceManager.instance.Load("UI/SelectStage/DragonDungeon/ItemIcon_with_effect") as GameObject;
            GameObject objResultItem = GameObject.Instantiate(objTarget);
            MsgItem newItem = GameDataManager.instance.GetItem(targetItemUid);
            if (objResultItem != null && newItem != null)
            {
                ItemIcon itemIcon = objResultItem.GetComponentInChildren<ItemIcon>();
                if (itemIcon != null)
                {
                    string line0 = StringTable.Get("ustr.decompose.succeed.title");
                    string line1 = StringTable.Get("ustr.decompose.succeed.desc");
                    string line2 = string.Empty;

                    string sAtlas = "UIAtlas/_common";
                    string sIcon = newItem.icon;
                    string sTooltip = string.Empty;

                    // Beyond Stone에 연산을 물리는 아이템은 일단 신경쓰지 않는다.
                    if (newItem.type == MsgItem.ItemType.SUMMON_EQUIP ||
                        newItem.type == MsgItem.ItemType.SUMMON_POWDER ||
                        newItem.type == MsgItem.ItemType.SUMMON ||
                        newItem.type == MsgItem.ItemType.MONSTER_EQUIP)
                    {
                        sAtlas = "UIAtlas/_icon_food";
                    }
                    else if (newItem.type == MsgItem.ItemType.ELEMENT)
                    {
                        sAtlas = "UIAtlas/_rune_ui";

                    }

                    itemIcon.SetData(sAtlas, sIcon, sTooltip, Vector3.one);
                    // line1 serves as a format string, with the localized item name as argument
                    // {0}.
                    line2 = string.Format(line1, StringTable.Get(newItem.name));

                    messageBand.SetData(line0, line2, objResultItem, false);
                }
            }

            // Sound pLay
            SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation, 0.0f);
        }
    }

    /// <summary>
    /// Result handler for the divide request sent from OnBtnDivide. On success with a destination
    /// item it shows the success band; on failure it maps the result code to a message.
    /// </summary>
    public void OnPacketRspDivideBeyondStone(HttpResponseCode httpCode, Result resCode, RspDivideBeyondStone rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            if (rsp != null)
            {
                if (rsp.user_item_dest != null)
                {
                    CreateMessageBandByTargetStone(rsp.user_item_dest.item_uid);
                }
            }
        }
        else
        {
            // Not-enough-stone and full-inventory failures reuse the same messages as the local
            // checks in OnBtnDivide; other codes go to the common error dialog.
            if (resCode == Result.DIVIDE_BEYOND_FAIL_NOT_ENOUGH_ITEM)   // 결정의 정수가 부족
            {
                DlgMessageBox.Create(StringTable.Get("ustr.decompose.essence.lack"), DlgMessageBox.MsgBoxType.Confirm);
            }
            else if (resCode == Result.INVEN_FULL)  // 인벤이 가득참
            {
                DlgMessageBox.Create(StringTable.Get("ustr.decompose.essence.full"), DlgMessageBox.MsgBoxType.Confirm);
            }
            else
            {
                Utils.ShowCommonErrorDialog(resCode);
            }
        }

        // Re-enables the button in every case. The Refresh that follows can disable it again if
        // the updated count no longer covers the divide cost.
        EnableBtnDivide(true);

        // Refresh
        Refresh();
    }
}
