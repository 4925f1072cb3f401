/*
 * Shows a dialog where the player fuses beyond stones of one element from one grade into the next
 * grade up. InitBeyondStoneInfo builds one CategorizedStone per MonsterElementType, each with
 * three grade slots. It fills each slot's item definition, fusion count and price from game
 * settings, then overlays the counts the user owns. RefreshStoneList feeds these rows to the
 * infinite table view, and SelectItem records the chosen row and grade in mSelectedItem, which
 * RefreshCombineInfo uses to draw the source and result panels and the price button. OnBtnCombine
 * validates the fusion, asks for confirmation and sends the request. OnPacketRspCombineBeyondStone
 * reports the outcome and rebuilds the list and panel from fresh counts.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System.Collections.Generic;

public class DlgStoneCombine : Dialog
{
    public static string Path = "UI/Lobby/StoneCombine/DlgStoneCombine";
    
    /// <summary>
    /// Sprite names that UpdateNPCPose puts on the character sprite: the normal one for Enter, the
    /// smile for Combine.
    /// </summary>
    private const string NPC_BLACKSMITH_NORMAL  = "npc_blacksmith_normal";
    private const string NPC_BLACKSMITH_SMILE   = "npc_blacksmith_smile";
     
    #region unity

    /// <summary>
    /// Font colours for the source stone's owned count: AVAILABLE when it meets the fusion count,
    /// NOT_AVAILABLE otherwise; the 0–255 RGB components are divided by 255 for Unity's 0–1 range.
    /// </summary>
    private readonly Color      AVAILABLE               = new Color(52.0f / 255.0f, 200.0f / 255.0f, 188.0f / 255.0f);
    private readonly Color      NOT_AVAILABLE           = new Color(229.0f / 255.0f, 79.0f / 255.0f, 68.0f / 255.0f);

    private UIInfiniteTableView mTableview              = null;
    /// <summary>
    /// One entry per element, in ascending enum order; each entry's stones array has three slots
    /// indexed by grade minus one.
    /// </summary>
    private List<CategorizedStone> mCategories          = null;
    /// <summary>
    /// Maps a beyond stone item uid to its category index in mCategories; filled together with
    /// mAssocUid2Item and used to place the user's owned counts.
    /// </summary>
    private Dictionary<uint, int> mAssocUid2Idx         = null;
    private Dictionary<uint, MsgItem> mAssocUid2Item    = null;
    
    private UIWidget            mWdgCharacter           = null;
    private UILabel             mSourceName             = null;
    private UILabel             mTargetName             = null;
    private UILabel             mSourceCount            = null;
    private UILabel             mTargetCount            = null;

    private UIMakeCenter        mMcSource               = null;
    private UIMakeCenter        mMcTarget               = null;

    private BeyondStone_Item    mSourceItem             = null;
    private BeyondStone_Item    mTargetItem             = null;

    private UIButton            mBtnCombine             = null;
    private DlgMonsterInven_PriceBtn mPriceBtnCombine   = null;
    
    private Common_NPCBalloon   mNPCBalloon             = null;

    /// <summary>
    /// Held as a struct, so its default has a null cateItem, and RefreshCombineInfo receives a
    /// copy; the Select stat it sets lives on the shared stones element, not on the struct.
    /// </summary>
    private SelectedItem        mSelectedItem;
    /// <summary>
    /// The user's inventory record for the selected grade's stone; null when the user has none,
    /// which disables the combine button.
    /// </summary>
    private MsgUserItem         mSelectedUserItem       = null;
    private UIRollingItem       mServerEventBeyond      = null;
    #endregion

    #region Enum
    private enum NPCSrciptStat
    {
        Enter,
        Combine
    }
    #endregion

    #region structures
    /// <summary>
    /// Tracks the chosen category and grade and marks that stone with the Select stat so row cells
    /// can highlight it; ResetData must clear the old mark before SetData sets a new one, or two
    /// stones stay highlighted.
    /// </summary>
    private struct SelectedItem
    {
        public int subItemIndex;
        public CategorizedStone cateItem;

        /// <summary>
        /// Both fields are stored regardless; only the Select mark is skipped when subIndex is past
        /// the grade slots.
        /// </summary>
        public void SetData(CategorizedStone item, int subIndex)
        {
            this.cateItem = item;
            this.subItemIndex = subIndex;

            if (this.cateItem != null &&
                this.subItemIndex < this.cateItem.stones.Length)
            {
                this.cateItem.stones[this.subItemIndex].AddStat(PossessedStoneCount.ItemStat.Select);
            }
        }

        /// <summary>
        /// Clears the Select mark on the previously chosen stone, then empties the selection and
        /// sets the index to -1.
        /// </summary>
        public void ResetData()
        {
            if (this.cateItem != null &&
                this.subItemIndex < this.cateItem.stones.Length)
            {
                this.cateItem.stones[this.subItemIndex].RemoveStat(PossessedStoneCount.ItemStat.Select);
            }

            this.cateItem = null;
            this.subItemIndex = -1;
        }

        /// <summary>
        /// Returns false while nothing is selected, so the first SelectItem call always goes
        /// through.
        /// </summary>
        public bool IsEqual(CategorizedStone item, int subIndex)
        {
            if (this.cateItem != null)
            {
                return this.cateItem.Equals(item) && this.subItemIndex == subIndex;
            }

            return false;
        }
    }
    #endregion

    /// <summary>
    /// Caches component references by fixed hierarchy paths; if a node is renamed in the prefab,
    /// Find returns null and the following GetComponent call throws.
    /// </summary>
    protected override void OnDialogInit()
    {
        var root = this.transform;

        this.mTableview = root.Find("Dialog/Main/Contents/LeftList/ScrollView").GetComponent<UIInfiniteTableView>();
        this.mWdgCharacter = root.Find("Dialog/Main/ShopNPC/Character").GetComponent<UIWidget>();

        var tfBeyondInfo = root.Find("Dialog/Main/Contents/RightDetail/CombineInfo/Source");
        this.mMcSource   = tfBeyondInfo.Find("Desc").GetComponent<UIMakeCenter>();
        this.mSourceName = tfBeyondInfo.Find("Desc/Txt").GetComponent<UILabel>();
        this.mSourceCount = tfBeyondInfo.Find("Desc/Number").GetComponent<UILabel>();
        this.mSourceItem = tfBeyondInfo.Find("Item").GetComponent<BeyondStone_Item>();

        var tfCombineResult = root.Find("Dialog/Main/Contents/RightDetail/CombineInfo/Result");
        this.mMcTarget = tfCombineResult.Find("Desc").GetComponent<UIMakeCenter>();
        this.mTargetName = tfCombineResult.Find("Desc/Txt").GetComponent<UILabel>();
        this.mTargetCount = tfCombineResult.Find("Desc/Number").GetComponent<UILabel>();
        this.mTargetItem = tfCombineResult.Find("Item").GetComponent<BeyondStone_Item>();

        this.mBtnCombine = root.Find("Dialog/Main/Contents/RightDetail/Management/BtnCombine").GetComponent<UIButton>();
        // The price display component sits on the same GameObject as the combine button.
        this.mPriceBtnCombine = mBtnCombine.GetComponent<DlgMonsterInven_PriceBtn>();
        this.mPriceBtnCombine.SetText(StringTable.Get("ustr.do.fuse"));

        this.mServerEventBeyond = root.Find("Dialog/Main/Contents/ServerEventBeyond").GetComponent<UIRollingItem>();
        this.mNPCBalloon = root.Find("Dialog/Main/ShopNPC/Label").GetComponent<Common_NPCBalloon>();
    }

    /// <summary>
    /// Stone data must be built before the first category's lowest grade is selected, because
    /// SelectItem reads the filled stones; Refresh runs last to draw the list and panel.
    /// </summary>
    protected override void OnDialogShow()
    {
        this.SetDialogBtnHandler("Top/BtnClose",                            "OnBtnClose");
        this.SetDialogBtnHandler("Main/Contents/RightDetail/Management/BtnCombine", "OnBtnCombine");

        this.InitBeyondStoneInfo();
        // After InitBeyondStoneInfo there is one category per element, so this holds whenever the
        // enum has values.
        if (this.mCategories.Count > 0)
        {
            this.SelectItem(this.mCategories[0], 0);
        }

        this.CheckTutorial();
        this.Refresh();
    }

    protected override void OnBtnClose()
    {
        base.OnBtnClose();
    }

    /// <summary>
    /// Computes the fusion price for the selected grade, discounts it during the starstone sale,
    /// and checks that the user can pay. If so, it opens a confirmation box; on a positive answer
    /// it checks the owned count and the target grade's capacity before sending the request. If
    /// not, it shows an error for the price's currency.
    /// </summary>
    private void OnBtnCombine()
    {
        MsgPrice price      = new MsgPrice();
        
        // Upper limit on how many of one stone the user may hold, checked against the target
        // grade.
        int maxCount        = GameDataManager.GetSetting("max.beyond.stone", true).v_int;
        int idxSub          = this.mSelectedItem.subItemIndex;
        // The fusion result is the next grade slot of the same element.
        int idxDst          = idxSub + 1;
        CategorizedStone cs = this.mSelectedItem.cateItem;
        if (cs != null &&
            idxSub < cs.stones.Length)
        {
            price.price = cs.stones[idxSub].combinePrice.price;
        }

        // apply event price
        MsgRunningServerEvent eventInfo = ServerEventManager.instance.GetRunningEventByType(MsgRunningServerEvent.ServerEventType.DOUBLE_SALE_OF_STARSTONE);
        if (eventInfo != null)
        {
            // The discount applies only when the selected element matches the day-of-week element,
            // e.g. price 1000 with val 0.5 becomes 500; UpdateBtnCombine applies the same rule so
            // the button and the box show the same figure.
            if (this.mSelectedItem.cateItem.typeElement == GameTime.GetDayOfWeekAsMonsterElementType())
            {
                price.price = (uint)UnityEngine.Mathf.RoundToInt(price.price * (1.0f - eventInfo.val));
            }
        }

        if (price != null)
        {
            bool bCanBuy = TelnezoRpg.UserDataManager.instance.IsAvailableToBuy(price);
            if (bCanBuy)
            {
                Dialog msgBox = DlgMessageBox.CreateBuyBox(
                    StringTable.Get("ustr.fusion.essence.confirm"),
                    StringTable.Get("ustr.fusion.essence.confirm.sub"),
                    StringTable.Get("ustr.fusion.essence"),
                    price,
                    DlgMessageBox.MsgBoxType.CancelableBuy).setOkButtonTitle(StringTable.Get("ustr.do.fuse"));
                if (msgBox != null)
                {
                    // Sets the normal pose while the confirmation box is open.
                    this.UpdateNPCPose(NPCSrciptStat.Enter);
                    // The handler captures cs, idxSub, idxDst and maxCount when the button is
                    // pressed, but reads mSelectedUserItem when the player answers.
                    msgBox.SetOnDialogMsg = delegate(string dlgMsg)
                    {
                        if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                        {
                            if (this.mSelectedUserItem != null)
                            {
                                // E.g. a fusion count of 3 with 2 owned shows the lack message and
                                // sends nothing.
                                if (this.mSelectedUserItem.item_count < (long)cs.stones[idxSub].combineCount)
                                {
                                    DlgMessageBox.Create(StringTable.Get("ustr.fusion.essence.lack"), DlgMessageBox.MsgBoxType.Confirm);
                                    return;
                                }

                                if (idxDst < cs.stones.Length)
                                {
                                    MsgUserItem checkItem = TelnezoRpg.UserDataManager.instance.GetUserItemByUid(cs.stones[idxDst].item.uid, false);
                                    // Only a target stone already in the inventory is checked; one
                                    // more must not exceed the cap, so with a cap of 99 and 99
                                    // owned the fusion is refused.
                                    if (checkItem != null)
                                    {
                                        // [1,2,3] -> 4
                                        if (checkItem.item_count + 1u > maxCount)
                                        {
                                            DlgMessageBox.Create(StringTable.Get("ustr.fusion.essence.full"), DlgMessageBox.MsgBoxType.Confirm);
                                            return;
                                        }
                                    }
                                }
                                // end of validation

                                this.EnableBtnCombine(false);
                                // The button stays disabled until the response handler re-enables
                                // it; the request carries only the source stone's uid.
                                TelnezoRpg.Client.instance.RequestCombineBeyondStone(this.mSelectedUserItem.item_uid);
                            }
                            else
                            {
                                DlgMessageBox.Create(StringTable.Get("ustr.fusion.essence.lack"), DlgMessageBox.MsgBoxType.Confirm);
                            }
                        }
                    };
                }
            }
            else
            {
                // GEM, ENERGY and UNLIMITED_STAMINA prices all report LESS_JEWEL; gold prices go
                // to instant purchase instead of an error.
                if (price.type == PriceType.GEM || price.type == PriceType.ENERGY || price.type == PriceType.UNLIMITED_STAMINA)
                {
                    Utils.ShowCommonErrorDialog(Result.LESS_JEWEL);
                }
                else if (price.type == PriceType.SOCIAL_POINT)
                {
                    Utils.ShowCommonErrorDialog(Result.LESS_SOCIAL_POINT);
                }
                else if (price.type == PriceType.GOLD)
                {
                    // Passes the shortfall, e.g. a price of 500 with 320 gold passes 180.
                    Utils.GoldInstantBuyOrShop(string.Empty, price.price - TelnezoRpg.UserDataManager.instance.User.Gold);
                }
            }
        }
    }

    /// <summary>
    /// Works in three stages. It creates the category list once, rebuilds the uid maps when they
    /// are empty or their sizes differ, and reloads owned counts on every call. RefreshStoneList
    /// calls it each time, so counts stay current after a fusion.
    /// </summary>
    private void InitBeyondStoneInfo()
    {
        if (this.mAssocUid2Idx == null)
        {
            this.mAssocUid2Idx = new Dictionary<uint, int>();
        }

        if (this.mAssocUid2Item == null)
        {
            this.mAssocUid2Item = new Dictionary<uint, MsgItem>();
        }

        if (this.mCategories == null)
        {
            // Distinct drops enum names that share a numeric value, and the sort puts categories
            // in ascending numeric order, which fixes each element's category index.
            List<MonsterElementType> listElems = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<MonsterElementType>(
                System.Enum.GetValues(typeof(MonsterElementType)))));
            listElems.Sort((MonsterElementType lhs, MonsterElementType rhs) => { return lhs.CompareTo(rhs); });

            int maxCount = listElems.Count;
            this.mCategories = new List<CategorizedStone>();
            for (int i = 0; i < maxCount; i++)
            {
                CategorizedStone item = new CategorizedStone();
                item.typeElement = listElems[i];
                // Three slots hold grades 1 to 3, indexed by grade minus one.
                item.stones = new PossessedStoneCount[3];

                this.mCategories.Add(item);
            }
        }

        // set reference info
        if (this.mAssocUid2Idx.Count == 0 || 
            this.mAssocUid2Item.Count == 0 ||
            this.mAssocUid2Idx.Count != this.mAssocUid2Item.Count)
        {
            // Both maps are cleared together so the Add calls below start from empty maps.
            this.mAssocUid2Idx.Clear();
            this.mAssocUid2Item.Clear();

            List<MsgItem> listBeyondStones = GameDataManager.instance.GetAllBeyondStoneItems();
            if (listBeyondStones != null)
            {
                int maxCount = listBeyondStones.Count;
                for (int i = 0; i < maxCount; i++)
                {
                    for (int j = 0; j < this.mCategories.Count; j++)
                    {
                        // Each stone goes into the first category whose element matches; the break
                        // stops the search there.
                        if (listBeyondStones[i].beyond_stone_data == this.mCategories[j].typeElement)
                        {
                            int combineCount = 0;
                            MsgPrice combinePrice = null;
                            // NORMAL stones use the common settings and elements up to DARK use
                            // the element settings; grade 3, and elements past DARK, keep a fusion
                            // count of 0 and a null price.
                            if (listBeyondStones[i].beyond_stone_data == MonsterElementType.NORMAL)
                            {
                                if (listBeyondStones[i].grade == 1)
                                {
                                    combineCount = GameDataManager.GetSetting("starstone.fusion.low.to.mid.common", true).v_int;
                                    combinePrice = GameDataManager.GetSetting("starstone.fusion.low.to.mid.common.price", true).v_price;
                                }
                                else if (listBeyondStones[i].grade == 2)
                                {
                                    combineCount = GameDataManager.GetSetting("starstone.fusion.mid.to.high.common", true).v_int;
                                    combinePrice = GameDataManager.GetSetting("starstone.fusion.mid.to.high.common.price", true).v_price;
                                }
                            }
                            else if (listBeyondStones[i].beyond_stone_data <= MonsterElementType.DARK)
                            {
                                if (listBeyondStones[i].grade == 1)
                                {
                                    combineCount = GameDataManager.GetSetting("starstone.fusion.low.to.mid.element", true).v_int;
                                    combinePrice = GameDataManager.GetSetting("starstone.fusion.low.to.mid.element.price", true).v_price;
                                }
                                else if (listBeyondStones[i].grade == 2)
                                {
                                    combineCount = GameDataManager.GetSetting("starstone.fusion.mid.to.high.element", true).v_int;
                                    combinePrice = GameDataManager.GetSetting("starstone.fusion.mid.to.high.element.price", true).v_price;
                                }
                            }

                            // Turns grade 1..3 into slot 0..2, e.g. grade 2 goes to slot 1.
                            int itemGradeIndex          = (int)listBeyondStones[i].grade - 1;
                            this.mCategories[j].index   = j;

                            this.mCategories[j].stones[itemGradeIndex].item         = listBeyondStones[i];
                            this.mCategories[j].stones[itemGradeIndex].stoneCount   = 0;
                            this.mCategories[j].stones[itemGradeIndex].combineCount = combineCount;
                            this.mCategories[j].stones[itemGradeIndex].combinePrice = combinePrice;

                            this.mAssocUid2Idx.Add(listBeyondStones[i].uid, j);
                            this.mAssocUid2Item.Add(listBeyondStones[i].uid, listBeyondStones[i]);
                            break;
                        }
                    }
                }
            }
        }
        
        // reset data
        for (int i = 0; i < this.mCategories.Count; i++)
        {
            for (int j = 0; j < this.mCategories[i].stones.Length; j++)
            {
                // Counts are zeroed first so a stone the user no longer owns reads 0 rather than
                // its old count.
                this.mCategories[i].stones[j].stoneCount = 0;
            }
        }

        // Owned stones keyed by item uid; uids missing from either map are skipped.
        Dictionary<uint, MsgUserItem> listUserItems = TelnezoRpg.UserDataManager.instance.GetAllUserBeyondStoneCount();
        foreach(var elem in listUserItems)
        {
            int categoryIndex;
            MsgItem itemDef;
            if (this.mAssocUid2Idx.TryGetValue(elem.Key, out categoryIndex) &&
                this.mAssocUid2Item.TryGetValue(elem.Key, out itemDef))
            {
                if (categoryIndex < this.mCategories.Count)
                {
                    // E.g. an owned grade-2 stone of the category at index 4 sets
                    // mCategories[4].stones[1].stoneCount.
                    this.mCategories[categoryIndex].stones[itemDef.grade - 1].stoneCount = (uint)elem.Value.item_count;
                }
            }
        }
    }

    /// <summary>
    /// The list goes first because RefreshStoneList reloads counts through InitBeyondStoneInfo; the
    /// panel and button then draw from mSelectedItem.
    /// </summary>
    private void Refresh()
    {
        this.RefreshStoneList();
        this.RefreshCombineInfo(this.mSelectedItem);
    }

    /// <summary>
    /// The tutorial runs only when it has not been shown and its uid resolves to nonzero; otherwise
    /// the greeting shows at once.
    /// </summary>
    private void CheckTutorial()
    {
        uint tutorialStoneCombine = GameDataManager.instance.GetUidByString("npc.tseq.stonecombine.01");
        if (SettingDataManager.instance.ShowTutorialStoneCombine || tutorialStoneCombine == 0)
        {
            this.UpdateNPCScript(NPCSrciptStat.Enter);
            return;
        }

        // The character is darkened during the tutorial; only a completed run saves the flag,
        // restores white and shows the greeting.
        this.mWdgCharacter.color = Color.black;
        TutorialBase tut = (TutorialBase)GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialStoneCombine));
        tut.Run((TutorialBase tu, bool completed) =>
        {
            if (completed)
            {
                TelnezoRpg.SettingDataManager.instance.ShowTutorialStoneCombine = true;

                this.mWdgCharacter.color = Color.white;
                this.UpdateNPCScript(NPCSrciptStat.Enter);
            }
        });
    }

    /// <summary>
    /// Reloads data and rebinds every visible cell; clicking a grade selects it and redraws the
    /// whole list so the Select highlight moves to the new stone.
    /// </summary>
    private void RefreshStoneList()
    {
        this.InitBeyondStoneInfo();
        if (this.mTableview != null)
        {
            this.mTableview.InitOrRefresh(this.mCategories.Count,
                (cellItem, index) =>
                {
                    var target = cellItem.Target.gameObject;
                    // Ignores cells whose index is outside the category list.
                    if (index >= this.mCategories.Count ||
                        index < 0)
                    {
                        return;
                    }

                    DlgStoneCombine_item stoneCombineItem = target.GetComponent<DlgStoneCombine_item>();
                    stoneCombineItem.Refresh(this.mCategories[index]);
                    // Assigning rather than adding replaces any handler left on a reused cell, so
                    // each cell reports only its current row.
                    stoneCombineItem.OnBtnClicked = delegate(CategorizedStone selectedItem, int gradeIndex)
                    {
                        // A grade index of -1 means no grade was chosen, so nothing changes.
                        if (selectedItem != null && gradeIndex > -1)
                        {
                            this.SelectItem(selectedItem, gradeIndex);
                            this.RefreshStoneList();
                        }
                    };
                }, null);
            this.mTableview.ResetPosition();
        }
    }

    /// <summary>
    /// Does nothing when the same row and grade are chosen again; otherwise it moves the Select
    /// mark, looks up the owned record (null if none), and redraws the panel and button.
    /// </summary>
    private void SelectItem(CategorizedStone item, int gradeIndex)
    {
        if (!this.mSelectedItem.IsEqual(item, gradeIndex))
        {
            this.mSelectedItem.ResetData();
            this.mSelectedItem.SetData(item, gradeIndex);

            if (this.mSelectedItem.cateItem != null &&
                this.mSelectedItem.cateItem.stones != null &&
                gradeIndex < this.mSelectedItem.cateItem.stones.Length)
            {
                var msgItem = this.mSelectedItem.cateItem.stones[gradeIndex].item;
                this.mSelectedUserItem = TelnezoRpg.UserDataManager.instance.GetUserItemByUid(msgItem.uid, false);
            }

            this.RefreshCombineInfo(mSelectedItem);
        }
    }

    /// <summary>
    /// Needs definitions for the chosen grade and the next one, so choosing the top grade (index 2)
    /// leaves the panel as it was; e.g. index 0 shows grade 1 as source and grade 2 as result.
    /// </summary>
    private void UpdateCombineInfo(CategorizedStone item, int gradeIndex)
    {
        if (mSourceName     != null &&
            mSourceCount    != null &&
            mSourceItem     != null &&
            mTargetName     != null &&
            mTargetItem     != null && 
            mTargetItem     != null &&
            item != null &&
            item.stones != null)
        {
            if (gradeIndex < item.stones.Length)
            {
                int srcIndex = gradeIndex;
                int dstIndex = gradeIndex + 1;
                int maxCount = item.stones.Length;

                if (srcIndex > -1 && srcIndex < maxCount &&
                    dstIndex > -1 && dstIndex < maxCount)
                {
                    MsgItem srcItem = item.stones[srcIndex].item;
                    MsgItem dstItem = item.stones[dstIndex].item;
                    if (srcItem != null && dstItem != null)
                    {
                        bool bEnable = false;
                        uint myCount = 0;
                        if (this.mSelectedUserItem != null)
                        {
                            myCount = this.mSelectedUserItem.item_count;
                        }

                        // E.g. a fusion count of 5 with 3 owned leaves bEnable false and the count
                        // red.
                        if (myCount >= item.stones[srcIndex].combineCount)
                        {
                            bEnable = true;
                        }

                        this.mSourceName.text = StringTable.Get(srcItem.name);
                        this.mSourceName.ShrinkContentWithHeight(20);
                        // The label shows the required count, while the source icon shows the
                        // owned count.
                        this.mSourceCount.text = string.Format("x{0}", item.stones[srcIndex].combineCount);
                        this.mMcSource.Reposition();
                        this.mSourceItem.SetData(srcItem, myCount, false, false, CommonIcon.IconType.ITEM, false, false);
                        this.mSourceItem.SetFontColor(bEnable ? AVAILABLE : NOT_AVAILABLE);

                        this.mTargetName.text = StringTable.Get(dstItem.name);
                        this.mTargetName.ShrinkContentWithHeight(20);;
                        // One fusion always yields a single stone of the next grade.
                        this.mTargetCount.text = string.Format("x{0}", 1);
                        this.mMcTarget.Reposition();
                        this.mTargetItem.SetData(dstItem, 0, true, false, CommonIcon.IconType.ITEM, true, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the button's price and enabled state for the given grade. The sale banner is hidden
    /// first and shown again only when the discount applies. The button is enabled only when the
    /// user owns at least the fusion count.
    /// </summary>
    private void UpdateBtnCombine(CategorizedStone item, int gradeIndex)
    {
        if (item != null &&
            item.stones != null)
        {
            if (gradeIndex < item.stones.Length)
            {
                MsgPrice price = new MsgPrice();
                // Reads the selected grade's fusion price, which the settings fill only for grades
                // 1 and 2.
                price.price = item.stones[gradeIndex].combinePrice.price;

                if (price != null)
                {
                    NGUITools.SetActive(this.mServerEventBeyond.gameObject, false);

                    // apply event price
                    MsgRunningServerEvent eventInfo = ServerEventManager.instance.GetRunningEventByType(MsgRunningServerEvent.ServerEventType.DOUBLE_SALE_OF_STARSTONE);
                    if (eventInfo != null)
                    {
                        if (this.mSelectedItem.cateItem.typeElement == GameTime.GetDayOfWeekAsMonsterElementType())
                        {
                            price.price = (uint)UnityEngine.Mathf.RoundToInt(price.price * (1.0f - eventInfo.val));

                            // The event's expiry time is passed to the rolling banner.
                            long beginTime = eventInfo.GetEventExpiredTime();
                            NGUITools.SetActive(this.mServerEventBeyond.gameObject, true);
                            this.mServerEventBeyond.SetData(ServerEventHelper.GetEventTitleString(eventInfo), beginTime, UIRollingItem.BackgroundType.BT_1, new Vector2(290.0f, UIRollingItem.HEIGHT));
                        }
                    }

                    this.mPriceBtnCombine.SetPrice(price, 1);
                }

                bool bEnable = true;
                if (this.mSelectedUserItem == null ||
                    this.mSelectedUserItem.item_count < item.stones[gradeIndex].combineCount)
                {
                    bEnable = false;
                }

                this.EnableBtnCombine(bEnable);
            }
        }
    }

    /// <summary>
    /// Single place that toggles the combine button; used during validation, after the request and
    /// on the response.
    /// </summary>
    private void EnableBtnCombine(bool bEnable)
    {
        this.mBtnCombine.isEnabled = bEnable;
    }

    /// <summary>
    /// Draws the panel first, then sets the button's price and enabled state.
    /// </summary>
    private void RefreshCombineInfo(SelectedItem selItem)
    {
        this.UpdateCombineInfo(selItem.cateItem, selItem.subItemIndex);
        this.UpdateBtnCombine(selItem.cateItem, selItem.subItemIndex);
    }

    /// <summary>
    /// Only Enter produces a script, so Combine leaves the balloon unchanged. The integer
    /// Random.Range excludes its upper bound, so seq is "001".
    /// </summary>
    private void UpdateNPCScript(NPCSrciptStat ss)
    {
        if (mNPCBalloon != null)
        {
            string script = string.Empty;
            string seq = Random.Range(1, 2).ToString("000");

            if (ss == NPCSrciptStat.Enter)
            {
                script = StringTable.Get(string.Format("str.npc.blacksmith.tseq.default.{0}", seq));
            }

            if (!string.IsNullOrEmpty(script))
            {
                this.mNPCBalloon.DelayTime = 0;
                this.mNPCBalloon.ShowMessage(script, true);
                this.UpdateNPCPose(ss);
            }
        }
    }

    /// <summary>
    /// Changes the pose only when the character widget carries a UISprite.
    /// </summary>
    private void UpdateNPCPose(NPCSrciptStat ss)
    {
        var sprite = mWdgCharacter.GetComponent<UISprite>();
        if (sprite != null)
        {
            if (ss == NPCSrciptStat.Enter)
            {
                sprite.spriteName = NPC_BLACKSMITH_NORMAL;
            }
            else if (ss == NPCSrciptStat.Combine)
            {
                sprite.spriteName = NPC_BLACKSMITH_SMILE;
            }
        }
    }

    /// <summary>
    /// Builds the success band: it loads the icon-with-effect prefab, picks the atlas by item type
    /// (food types, beyond stones, otherwise common) and formats the description with the item's
    /// localized name. The congratulation sound plays whenever the band is created, even if the
    /// icon setup fails.
    /// </summary>
    private void CreateMessageBandByTargetStone(uint targetItemUid)
    {
        var messageBand = Dialog.Create<DlgMessageBand>(false);
        if (messageBand != null)
        {
            var icon_with_effect_prefab = TelnezoRpg.MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/SelectStage/DragonDungeon/ItemIcon_with_effect", null) as GameObject;
            var icon_with_effect_go = GameObject.Instantiate(icon_with_effect_prefab) as GameObject;
            var itemInfo = GameDataManager.instance.GetItem(targetItemUid);

            if (icon_with_effect_go != null && itemInfo != null)
            {
                ItemIcon icon = icon_with_effect_go.GetComponentInChildren<ItemIcon>();
                if (icon != null)
                {
                    string messageHead = StringTable.Get("ustr.fusion.succeed.title");
                    string messageBody = StringTable.Get("ustr.fusion.succeed.desc");
                    string messageTail = string.Empty;

                    string atlasPath = "UIAtlas/_common";
                    string spriteName = itemInfo.icon;
                    string effectKey = string.Empty;

                    if (itemInfo.type == MsgItem.ItemType.ITEM_TYPE_SNACK || itemInfo.type == MsgItem.ItemType.ITEM_TYPE_FOOD ||
                        itemInfo.type == MsgItem.ItemType.ITEM_TYPE_FOOD_R || itemInfo.type == MsgItem.ItemType.ITEM_TYPE_FOOD_SR)
                    {
                        atlasPath = "UIAtlas/_icon_food";
                    }
                    else if (itemInfo.type == MsgItem.ItemType.ITEM_TYPE_BEYOND_STONE)
                    {
                        atlasPath = "UIAtlas/_rune_ui";
                    }

                    icon.SetData(atlasPath, spriteName, effectKey, Vector3.one);

                    // messageBody is a format string whose {0} receives the localized item name.
                    messageTail = string.Format(messageBody, StringTable.Get(itemInfo.name));
                    messageBand.SetData(messageHead, messageTail, icon_with_effect_go, false);
                }
            }

            TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
        }
    }

    /// <summary>
    /// On success with a destination item, it shows the success band. Lack and limit failures get
    /// their own messages, and other codes get the common error dialog. On every path the button is
    /// re-enabled, but Refresh's UpdateBtnCombine then disables it again if the stock is now short.
    /// </summary>
    public void OnPacketRspCombineBeyondStone(Clover.HttpResponseCode httpCode, Result resCode, RspCombineBeyondStone rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            if (rsp != null)
            {
                if (rsp.user_item_dest != null)
                {
                    this.CreateMessageBandByTargetStone(rsp.user_item_dest.item_uid);
                }
            }
        }
        else
        {
            if (resCode == Result.USER_ITEM_MATERIALS_NOT_ENOUGH)
            {
                DlgMessageBox.Create(StringTable.Get("ustr.fusion.essence.lack"), DlgMessageBox.MsgBoxType.Confirm);
            }
            else if (resCode == Result.USER_ITEM_LIMIT_COUNT_OVER)
            {
                DlgMessageBox.Create(StringTable.Get("ustr.fusion.essence.full"), DlgMessageBox.MsgBoxType.Confirm);
            }
            else
            {
                Utils.ShowCommonErrorDialog(resCode);
            }
        }

        this.EnableBtnCombine(true);
        this.Refresh();
    }
}
