/*
 * Shows a festival event dialog with an NPC, a currency count, a countdown and two tabs, one
 * holding a shop list and one a quest list. OnDialogInit caches the widgets and fills three maps:
 * tab type to panel, tab type to tab button, and button name to tab type. SetData stores the user
 * and event messages, fills the fixed labels, starts a countdown that runs each second and opens
 * the shop tab. Tab clicks go through OnTabClick, which toggles the tabs and panels and rebuilds
 * the chosen infinite list. Quest actions check the festival end date first and close the dialog
 * once it has passed, while the OnPacket handlers show results and refresh the currency count and
 * the quest list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;
using Clover;

public class DlgEventFestival : Dialog
{
    public static string Path = "UI/Lobby/EventFestival/DlgEventFestival";

    /// <summary>
    /// Keys for the tab and panel maps. None has no entry in either map, and UpdatePanel logs an
    /// error for it after hiding every panel.
    /// </summary>
    public enum PanelType
    {
        None = 0,
        Shop = 1,
        Quest = 2
    }

    private UILabel mBalloonLabel;
    private UILabel mCookieCountLabel;
    private UILabel mLbTimeLeft;
    private UILabel mLbTitle;
    private UILabel mLbBtnShop;
    private UILabel mLbBtnQuest;
    private UISprite mSprCurrency;
    private UITexture mTexNpc;
    private UIInfiniteTableView mITVShopList;
    private UIInfiniteTableView mITVQuestList;

    /// <summary>
    /// Start and end of the festival as Unix timestamps, copied in SetData; UpdateTimeLeft converts
    /// the end one with GameTime.GetDateTimeFromUnixTime.
    /// </summary>
    private ulong mStartTimeStamp;
    private ulong mEndTimeStamp;
    /// <summary>
    /// Both are null until SetData runs, so the tab updates, which read them, need SetData first.
    /// The quest list and the reward and shortcut guards read the user festival, and the shop list
    /// reads the event data.
    /// </summary>
    private MsgUserEventFestival mUserEventFestival;
    private MsgEventFestivalData mEventFestivalData;

    /// <summary>
    /// Maps each tab type to its content panel GameObject; UpdatePanel activates only the entry
    /// whose key matches.
    /// </summary>
    private Dictionary<PanelType, UnityEngine.GameObject> mDicPanel = new Dictionary<PanelType, UnityEngine.GameObject>();
    private Dictionary<PanelType, Common_Button_Tab> mDicTab = new Dictionary<PanelType, Common_Button_Tab>();
    /// <summary>
    /// Maps a tab button's GameObject name to its tab type, so one OnTabClick handler serves both
    /// buttons.
    /// </summary>
    private Dictionary<string, PanelType> mDicBtn = new Dictionary<string, PanelType>();

    /// <summary>
    /// Resolves the widgets by child path and fills the three maps. Dictionary.Add throws on a
    /// repeated key, so this must run only once per instance.
    /// </summary>
    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        this.mBalloonLabel = this.GetDialogChild("Left/Balloon/Label").GetComponent<UILabel>();
        this.mCookieCountLabel = this.GetDialogChild("Left/Currency/Count").GetComponent<UILabel>();
        this.mLbTimeLeft = this.GetDialogChild("Left/CountDown/TimeLeft").GetComponent<UILabel>();
        this.mLbTitle = this.GetDialogChild("Bg/TopTitle/Label").GetComponent<UILabel>();
        this.mLbBtnShop = this.GetDialogChild("Right/TabMenu/BtnShop/Txt").GetComponent<UILabel>();
        this.mLbBtnQuest = this.GetDialogChild("Right/TabMenu/BtnQuest/Txt").GetComponent<UILabel>();
        this.mSprCurrency = this.GetDialogChild("Left/Currency/Currency").GetComponent<UISprite>();       
        this.mTexNpc = this.GetDialogChild("Left/NpcTexture").GetComponent<UITexture>();
        this.mITVShopList = this.GetDialogChild("Right/Contents/PanelShop/List/ScrollView").GetComponent<UIInfiniteTableView>();
        this.mITVQuestList = this.GetDialogChild("Right/Contents/PanelQuest/List/ScrollView").GetComponent<UIInfiniteTableView>();
   

        var panelShop = this.GetDialogChild("Right/Contents/PanelShop").gameObject;       
        var panelQuest = this.GetDialogChild("Right/Contents/PanelQuest").gameObject;

        this.mDicPanel.Add(PanelType.Shop, panelShop);
        this.mDicPanel.Add(PanelType.Quest, panelQuest);

        var tabShop = this.GetDialogChild("Right/TabMenu/BtnShop").GetComponent<Common_Button_Tab>();
        var tabQuest = this.GetDialogChild("Right/TabMenu/BtnQuest").GetComponent<Common_Button_Tab>();

        this.mDicTab.Add(PanelType.Shop, tabShop);
        this.mDicTab.Add(PanelType.Quest, tabQuest);

        this.mDicBtn.Add("BtnShop", PanelType.Shop);
        this.mDicBtn.Add("BtnQuest", PanelType.Quest);

        // Both tab buttons route to OnTabClick, which tells them apart by the clicked GameObject's
        // name through mDicBtn.
        this.SetDialogBtnHandler("Right/TabMenu/BtnShop", "OnTabClick");
        this.SetDialogBtnHandler("Right/TabMenu/BtnQuest", "OnTabClick");
        this.SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    /// <summary>
    /// Binds the dialog to one festival. It writes to the widgets cached in OnDialogInit, so it
    /// must run after that. Near the end it restarts the countdown, opens the shop tab and may play
    /// the NPC talk sequence.
    /// </summary>
    public void SetData(MsgUserEventFestival userEventFestival, MsgEventFestivalData eventFestivalData)
    {
        this.mUserEventFestival = userEventFestival;
        this.mEventFestivalData = eventFestivalData;

        string message = string.Empty;
        List<uint> msgList = eventFestivalData.npc_random_talks;
        // With int arguments Random.Range excludes the upper bound, so with three talk ids the
        // index is 0, 1 or 2. Each branch resolves its id through StringTable in the same way.
        int randIdx = UnityEngine.Random.Range(0, msgList.Count);
        if (randIdx == 0)
        {
            message = StringTable.Get(msgList[randIdx]);
        }
        else if (randIdx == 1)
        {
            message = StringTable.Get(msgList[randIdx]);
        }
        else
        {
            message = StringTable.Get(msgList[randIdx]);
        }
        this.mBalloonLabel.text = message;



        this.mStartTimeStamp = userEventFestival.start_date;
        this.mEndTimeStamp = userEventFestival.end_date;

        // festival_item is the count shown in the Left/Currency label; the purchase and reward
        // handlers later refresh it from UserDataManager.
        this.mCookieCountLabel.text = userEventFestival.festival_item.ToString();

        // npc_resource is a file name under UI/Lobby/EventFestival/Resource. If the load does not
        // return a Texture, the as-cast yields null.
        this.mTexNpc.mainTexture = ResourceManager.instance.Load(string.Format("UI/Lobby/EventFestival/Resource/{0}", eventFestivalData.npc_resource), typeof(Texture)) as Texture;

        this.mSprCurrency.atlas = ResourceManager.instance.LoadUIAtlas("UIAtlas/_common");
        this.mSprCurrency.spriteName = eventFestivalData.currency_icon;
              
        this.mLbTitle.text = StringTable.Get(eventFestivalData.festival_name);
        this.mLbBtnShop.text = StringTable.Get(eventFestivalData.event_shop_title_name);
        this.mLbBtnQuest.text = StringTable.Get(eventFestivalData.event_quest_title_name);

        // CancelInvoke with no arguments stops every pending Invoke on this component, so calling
        // SetData again does not stack a second countdown.
        this.CancelInvoke();
        // Calls UpdateTimeLeft with no delay and then once each second, until it cancels itself at
        // expiry or the dialog hides.
        this.InvokeRepeating("UpdateTimeLeft", 0.0f, 1f);

        // Opens the shop tab by passing the shop tab's GameObject, whose name is the key for Shop
        // in mDicBtn.
        this.OnTabClick(this.mDicTab[PanelType.Shop].gameObject);

        // The talk sequence plays only the first time a given festival_id is shown. The id is
        // stored in SettingDataManager before the sequence plays, so reopening the same festival
        // skips it.
        if (SettingDataManager.instance.LastShowEFId != userEventFestival.festival_id)
        {
            SettingDataManager.instance.LastShowEFId = userEventFestival.festival_id;
            NPCTalkManager.instance.PlayNPCTalkSequence(eventFestivalData.npc_talk_seq);
        }
    }

    protected override void OnDialogRefresh()
    {
        base.OnDialogRefresh();
    }

    protected override void OnDialogHide(bool hideBySystem = false)
    {
        base.OnDialogHide(hideBySystem);

        // Stops the countdown and any other pending Invoke on this component, including a delayed
        // OnBtnClose scheduled by OnBtnDirect.
        this.CancelInvoke();
    }  

    /// <summary>
    /// Formats the time left until mEndTimeStamp, measured against server UTC time. For example, 1
    /// day 2:03:04 left uses the day string with (1, 2, 3, 4), and 23:59:59 left uses the shorter
    /// string with (23, 59, 59).
    /// </summary>
    void UpdateTimeLeft()
    {
        DateTime dt = GameTime.DTServerUtcNow;
        DateTime endDt = GameTime.GetDateTimeFromUnixTime((long)this.mEndTimeStamp);
        var ts = endDt - dt;

        string strTime = string.Empty;

        // At or past the end, the label shows the expired text and the repeating call stops
        // itself.
        if (ts.TotalSeconds > 0)
        {
            if (ts.Days > 0)
            {
                strTime = StringTable.Get("ustr.event.festival.remain.time.day");
                this.mLbTimeLeft.text = string.Format(strTime, ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
            }
            else
            {
                strTime = StringTable.Get("ustr.event.festival.remain.time");
                this.mLbTimeLeft.text = string.Format(strTime, ts.Hours, ts.Minutes, ts.Seconds);
            }
            
        }
        else
        {
            this.mLbTimeLeft.text = StringTable.Get("ustr.dlg.dungeon.info.expired.time");
            this.CancelInvoke();
        }

    }

    /// <summary>
    /// go.name must be a key of mDicBtn ("BtnShop" or "BtnQuest"); any other name throws
    /// KeyNotFoundException.
    /// </summary>
    void OnTabClick(UnityEngine.GameObject go)
    {
        var panelType = this.mDicBtn[go.name];
        this.UpdateTab(panelType);
        this.UpdatePanel(panelType);
    }
   
    void UpdateTab(PanelType panelType)
    {
        foreach (var kv in this.mDicTab)
        {
            kv.Value.SetActive(kv.Key == panelType);
        }
    }    

    /// <summary>
    /// Shows only the matching panel, then rebuilds its list. The list is rebuilt on every click,
    /// even when that panel is already open.
    /// </summary>
    void UpdatePanel(PanelType panelType)
    {   
        foreach (var kv in this.mDicPanel)
        {
            kv.Value.SetActive(kv.Key == panelType);
        }

        if (panelType == PanelType.Shop)
        {
            this.UpdateShopList();
        }
        else if (panelType == PanelType.Quest)
        {
            this.UpdateQuestList();
        }
        else 
        {
            CloverLog.LogError("Wrong Panel Type");
        }
    }

    /// <summary>
    /// Fills the shop table with one cell per shop item uid from the event data. When the uid list
    /// is null or empty, the table is left as it was.
    /// </summary>
    void UpdateShopList()
    {
        var shopItemUidList = this.mEventFestivalData.shop_item_uids;
        if (shopItemUidList != null && shopItemUidList.Count > 0)
        {
            // The callback fills the cell for one index. A cell is left unfilled when its uid has
            // no shop item in GameDataManager or its GameObject has no DlgEventFestival_ShopItem.
            this.mITVShopList.InitOrRefresh(shopItemUidList.Count, (UIInfiniteTableCellItem item, int index) =>
            {
                MsgShopItem shopItem = GameDataManager.instance.GetShopItem(shopItemUidList[index]);
                if (shopItem != null)
                {
                    UnityEngine.GameObject go = item.Target as UnityEngine.GameObject;
                    var component = go.GetComponent<DlgEventFestival_ShopItem>();
                    if (component != null)
                    {
                        // The cell receives this dialog's GameObject. When the festival has ended,
                        // the shop cell closes its parent with SendMessage("OnBtnClose").
                        component.SetItemParent(this.gameObject);
                        component.SetData(shopItem, index);
                    }
                }
            });
            this.mITVShopList.ResetPosition();
        }
    }

    /// <summary>
    /// Builds the quest table from the quest uids that GameDataManager lists for this festival uid;
    /// nothing changes when that list is null or empty. OnPacketRspQuestReward calls this again
    /// after each successful reward.
    /// </summary>
    void UpdateQuestList()
    {
        var questUids = GameDataManager.instance.GetCurrEventFestivalQuestUids(mUserEventFestival.festival_uid);
        if (questUids != null && questUids.Count > 0)
        {
            this.mITVQuestList.InitOrRefresh(questUids.Count, (UIInfiniteTableCellItem item, int index) =>
            {
                UnityEngine.GameObject go = item.Target as UnityEngine.GameObject;
                if (go != null)
                {
                    var component = go.GetComponent<DlgMission_Item>();
                    if (component != null)
                    {                        
                        component.SetData(questUids[index], false, false, DlgMission_Item.MissionType.Quest);

                        // Both callbacks are reassigned each time the cell is filled. Both
                        // re-check the festival end date when clicked, so a dialog left open past
                        // the end shows a toast and closes instead of sending a request.
                        component.SetOnReward = (uint uqid) =>
                        {
                            if (this.mUserEventFestival.end_date < (ulong)GameTime.ServerUtcNow)
                            {
                                Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"));
                                this.OnBtnClose();
                                return;
                            }

                            QuestHelper.RequestQuestReward(uqid);
                        };

                        component.SetOnDirect = (quest) =>
                        {
                            if (this.mUserEventFestival.end_date < (ulong)GameTime.ServerUtcNow)
                            {
                                Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"));
                                this.OnBtnClose();
                                return;
                            }

                            this.OnBtnDirect(quest);
                        };
                    }
                }
            });
            this.mITVQuestList.ResetPosition();
        }
    }

    /// <summary>
    /// Asks for confirmation before jumping to the quest's shortcut, and a cancel does nothing. On
    /// confirm it checks the end date again, this time on UserDataManager's festival. It then moves
    /// to the shortcut and schedules OnBtnClose through Invoke 0.01 seconds later.
    /// </summary>
    void OnBtnDirect(MsgQuest quest)
    {
        var messageBox = DlgMessageBox.Create(StringTable.Get(quest.desc), StringTable.Get("ustr.dlg.quest.direct.link.desc.sub"), StringTable.Get("ustr.scene.mission"), DlgMessageBox.MsgBoxType.CancelableConfirm);
        messageBox.setOkButtonTitle(StringTable.Get("ustr.lobby.mission.direct.linked"));
        messageBox.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                var userEventFestival = UserDataManager.instance.UserEventFestival;
                if (userEventFestival != null && userEventFestival.end_date < (ulong)GameTime.ServerUtcNow)
                {
                    Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"));
                    this.OnBtnClose();
                    return;
                }
                string result = QuestHelper.MoveQuestShortCut(quest);
                base.Invoke("OnBtnClose", 0.01f);
            }
        };
    }

    /// <summary>
    /// Shows a successful purchase's result by shop item type. A monster gacha either shows the
    /// temporary store toast, when the response carries gacha gifts, or plays the egg cutscene. Any
    /// other item shows a message band with its icon and stores the returned user.
    /// </summary>
    protected void ShowShopPurchaseResult(RspShopPurchase rspPurchase)
    {
        MsgShopItem msgShopItem = GameDataManager.instance.GetShopItem(rspPurchase.shop_item_uid);
        // A shop item uid unknown to GameDataManager is logged and nothing is shown.
        if (msgShopItem == null)
        {
            CloverLog.LogError("MsgShopItem is null");
            return;
        }

        if (msgShopItem.item_type == MsgShopItem.ItemType.MonsterGacha)
        {
            if (rspPurchase.user_monster_gacha_gifts != null && rspPurchase.user_monster_gacha_gifts.Count > 0)
            {
                Toast.Show(StringTable.Get("ustr.temporary.store.complete"));
            }
            else
            {
                MsgMonsterEggCutScene cutscene = null;
                string eggName = string.Empty;
                if (msgShopItem.monster_meta != null)
                {
                    cutscene = GameDataManager.instance.GetMonsterEggCutScene(msgShopItem.monster_meta.cutscene_uid);
                    eggName = GameDataManager.instance.GetMonsterEggName(msgShopItem.monster_meta.egg, false);
                }
                // The cutscene plays only when both the cutscene and the egg name are found;
                // otherwise this purchase shows no result.
                if (cutscene != null && !string.IsNullOrEmpty(eggName))
                {
                    // The handler is set before Egg starts, so it is in place when the full scene
                    // closes; show == false marks that close.
                    TelnezoRpg.MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (show) =>
                    {
                        if (!show)
                        {
                            /* 하나만 획득했을 경우 컷씬 종료시 캐릭터 상세 창이 보인다. */
                            if (rspPurchase.user_monsters.Count == 1)
                            {
                                DlgMonster3DInfo dlg2 = Dialog.Create<DlgMonster3DInfo>(false);
                                dlg2.IsUserMonter = true;
                                dlg2.SetBtnRune(true);
                                dlg2.UserMonster = rspPurchase.user_monsters[0];
                                dlg2.Refresh();
                            }
                        }
                    };
                    TelnezoRpg.MonoBehaviourSingleton<FullSceneManager>.instance.Egg(cutscene, eggName, rspPurchase.user_monsters);
                }
            }
        }
        else
        {
            DlgMessageBand dlgResult = Dialog.Create<DlgMessageBand>(false);
            TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

            string resultTitle = StringTable.Get("ustr.gacha.festival.clan.bonus.title");
            string desc = string.Format(StringTable.Get("ustr.item.exchange.complete"), StringTable.Get(msgShopItem.name));

            // A new GameObject with a UITexture carries the shop icon from UI/Shop and is handed
            // to the band at scale 2.
            UnityEngine.GameObject go = new UnityEngine.GameObject();
            UITexture tex = go.AddMissingComponent<UITexture>();
            tex.mainTexture = ResourceManager.instance.Load(string.Format("UI/Shop/{0}", msgShopItem.icon), typeof(Texture)) as Texture;
            dlgResult.SetData(resultTitle, desc, go, new Vector3(2, 2, 2), false);
            TelnezoRpg.UserDataManager.instance.SetUser(rspPurchase.user);
        }
    }

    /// <summary>
    /// Handles the shop purchase response. On success it shows the result and then refreshes the
    /// currency count from UserDataManager's festival. Four known failure codes get their own
    /// messages, and any other code goes to the common error dialog.
    /// </summary>
    public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            ShowShopPurchaseResult(rspPurchase);

            var userEventFestival = UserDataManager.instance.UserEventFestival;
            if (userEventFestival != null)
                this.mCookieCountLabel.text = userEventFestival.festival_item.ToString();
        }
        else if (resCode == Result.RET_SHOP_BUY_ITEM_TIME_CHECK)
        {
            Toast.Show(StringTable.Get("ustr.err.shop.time.check"));
        }
        else if (resCode == Result.RET_PACKAGE_CASH_COUNT_OVER_ERROR)
        {
            DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.limit.exceed"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.RET_PACKAGE_CASH_COUNT_TIME_OVER_ERROR)
        {
            DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.time.exceed"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.RET_SHOP_PURCHASE_INCOMPLETE)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.storage.inventory.max.desc"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Handles the quest reward response only while this dialog is active. Monster, rune and skill
    /// book rewards open their own dialogs. Any other reward is shown in a message band built by
    /// RewardUIHelper from the quest, and the currency count is refreshed. Every successful case
    /// ends by rebuilding the quest list.
    /// </summary>
    public void OnPacketRspQuestReward(HttpResponseCode httpCode, Result resCode, RspQuestReward rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) && NGUITools.GetActive(this))
        {
            if (rsp.user_monster != null)
            {
                QuestHelper.ShowUserMonsterDlg(rsp.user_monster);
            }
            else if (rsp.user_rune != null)
            {
                QuestHelper.ShowRuneRecvDlg(rsp.user_rune);
            }
            else if (rsp.skill_book != null)
            {
                QuestHelper.ShowSkillBookDlg(rsp.skill_book);
            }
            else
            {
                var quest = GameDataManager.instance.GetQuest(rsp.user_quest.quest_uid);

                // These are defaults that Fill takes by ref and can replace, so the common atlas
                // and Vector3.one stay only if Fill leaves them.
                string iconName = string.Empty;
                string atlasName = "UIAtlas/_common";
                string strDesc = string.Empty;
                string strCount = string.Empty;
                string strItemType = string.Empty;
                var itemSize = Vector3.one;

                var questRewardUIHelper = new RewardUIHelper();
                questRewardUIHelper.Set(quest);
                questRewardUIHelper.Fill(ref iconName, ref atlasName, ref strDesc, ref strCount, ref itemSize, ref strItemType);

                var messageBand = Dialog.Create<DlgMessageBand>(false);
                messageBand.SetData(StringHelper.GetColoredString(ColorHelper.ColorToHex(ColorHelper._7), Utils.ReplaceNewLine(StringTable.Get(quest.desc)," ")), string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), strCount, strItemType), atlasName, strDesc, false);
                messageBand.SetOnDialogMsg = (sender) =>
                {
                };

                var userEventFestival = UserDataManager.instance.UserEventFestival;
                if (userEventFestival != null)
                    this.mCookieCountLabel.text = userEventFestival.festival_item.ToString();
            }

            this.UpdateQuestList();
        }
        else if (resCode == Result.RET_GACHA_SOULSTONE_INVENTORY_FULL)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.soulstone.inventory.full"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
