/*
 * Shows the progress of one dark contract: a gauge, ten reward slots, the contractor monster and a
 * claim button, all read from the contract set by SetData and from the daily bonus table that its
 * daily_bonus_uid selects. SetData must run before anything else, because every Update method
 * reads mContract and mDailyBonus. Refresh runs all six updaters in turn. The claim button sends a
 * request, and OnPacketRspDarkContractBonus takes the reply, stores the new contract, shows the
 * reward just earned and redraws the gauge, the slots and the button. Each slot is a
 * DlgDarkContract_BonusPanel_RewardItem, which draws its own label, its icon or monster, a
 * completed mark and a next tag.
 */
using UnityEngine;
using System;
using System.Linq;
using Clover;
using Protocol;
using TelnezoRpg;

public class DlgDarkContract_BonusPanel : MonoBehaviour
{
    /// <summary>
    /// Fixed number of reward slots that Awake looks up and UpdateRewards fills, so bonus_items
    /// must hold at least this many entries.
    /// </summary>
    const int REWARDS_COUNT = 10;
    /// <summary>
    /// Full pixel width of the gauge fill sprite; UpdateInfo scales it by progress.
    /// </summary>
    const float MAX_WIDTH_GAUGE = 860f;

    Protocol.MsgContract mContract;
    Protocol.MsgDailyBonus mDailyBonus;

    /// <summary>
    /// Hook that lets the host dialog show the contractor's texture. The default returns false and
    /// does nothing, so the panel still works when no host sets it.
    /// </summary>
    public OnDeleUpdateCharacter SetOnDeleUpdateCharacter = (string textureName) => 
    {
        return false;
    };

    /// <summary>
    /// Called once the last bonus is claimed, after the success dialog is created. The default does
    /// nothing.
    /// </summary>
    public OnDeleGetFinalBonus SetOnDeleGetFinalBonus = () =>
    {
        return false;
    };

    UISprite mSpGauge;
    UILabel mLblName;

    UILabel mLblContractorName;
    UILabel mLblContractorDesc;
    UILabel mLblGauge;
    UIButton mBtnGetBonus;

    DlgDarkContract_BonusPanel_RewardItem[] mRewardItems = new DlgDarkContract_BonusPanel_RewardItem[REWARDS_COUNT];

    MonsterItem mMonsterItem;

    /// <summary>
    /// First bonus item whose day is past the contract's day_cnt, meaning the next one to claim.
    /// First throws when nothing matches, and that exception is caught and turned into null, so
    /// null means every item is reached or the data is missing.
    /// </summary>
    Protocol.MsgDailyBonus.MsgDailyBonusItem NextItem
    {
        get
        {
            Protocol.MsgDailyBonus.MsgDailyBonusItem result = null;

            try
            {
                result = mDailyBonus.bonus_items.First((item) =>
                {
                    return item.day > mContract.day_cnt;
                });
            }
            catch (Exception)
            {
                result = null;
            }

            return result;
        }

    }

    /// <summary>
    /// The bonus item whose day equals day_cnt exactly. The handler reads it after a successful
    /// claim as the item just earned, and it is null when no item has that day.
    /// </summary>
    Protocol.MsgDailyBonus.MsgDailyBonusItem CurrItem
    {
        get
        {
            Protocol.MsgDailyBonus.MsgDailyBonusItem result = null;

            try
            {
                result = mDailyBonus.bonus_items.First((item) =>
                {
                    return item.day == mContract.day_cnt;
                });
            }
            catch (Exception)
            {
                result = null;
            }

            return result;
        }

    }

    /// <summary>
    /// Finds child widgets by fixed hierarchy paths, so renaming a child in the prefab breaks these
    /// lookups. It also registers for packets here, and OnDestroy undoes that.
    /// </summary>
    void Awake()
    {
        mSpGauge = transform.Find("Info/Gauge/Fill").GetComponent<UISprite>();
        mLblName = transform.Find("Desc/TxtName").GetComponent<UILabel>();
        mLblContractorName = transform.Find("Contractor/TxtName").GetComponent<UILabel>();
        mLblContractorDesc = transform.Find("Contractor/TxtDesc").GetComponent<UILabel>();
        mLblGauge = transform.Find("Info/Gauge/Txt").GetComponent<UILabel>();
        mBtnGetBonus = transform.Find("BtnGetBonus").GetComponent<UIButton>();
        mMonsterItem = transform.Find("Contractor/MonsterItem").GetComponent<MonsterItem>();

        for (var i = 0; i < REWARDS_COUNT; i++)
        {
            // Slots are found as Rewards/Reward_0 to Reward_9. Slot i shows bonus_items[i].
            mRewardItems[i] = transform.Find(string.Format("Rewards/Reward_{0}", i)).GetComponent<DlgDarkContract_BonusPanel_RewardItem>();
        }


        // Registering the panel is what routes the bonus reply to OnPacketRspDarkContractBonus.
        // The matching Unregister in OnDestroy keeps the client from holding on to a destroyed
        // panel.
        TelnezoRpg.Client.instance.RegisterPacketHandler(this);
        this.SetBtnHandler("BtnGetBonus", "OnBtnGetBonus");
    }

    void OnDestroy()
    {
        TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
    }

    public void Show(bool isShow)
    {
        NGUITools.SetActive(this.transform.gameObject, isShow);
    }

    /// <summary>
    /// The daily bonus table is looked up once here and kept, so later redraws reuse it. Only
    /// mContract is replaced by the packet handler.
    /// </summary>
    public void SetData(Protocol.MsgContract c)
    {
        mContract = c;
        mDailyBonus = GameDataManager.instance.GetDailyBonus(this.mContract.daily_bonus_uid);
        Refresh();
    }

    void Refresh()
    {
        UpdateCharacter();
        UpdateDesc();
        UpdateInfo();
        UpdateRewards();
        UpdateContractor();
        UpdateBtnGetBonus();
    }

    /// <summary>
    /// Finds the contractor in the season whose monster matches the contract's monster and passes
    /// its ext_img to the host. With no match, the hook is not called.
    /// </summary>
    void UpdateCharacter()
    {
        var cs = GameDataManager.instance.GetContractorSeasonByUid(this.mContract.contractor_uid);
        for (int i = 0; i < cs.contractors.Count; i++)
        {
            if (cs.contractors[i].monster_uid == mContract.monster_uid)
            {
                SetOnDeleUpdateCharacter(cs.contractors[i].ext_img);
                break;
            }
        }
    }

    void UpdateDesc()
    {
        MsgMonster store_monster = GameDataManager.instance.GetMonster(mContract.monster_uid);
        MsgUserMonster display_monster = GameDataManager.instance.ConvertToDisplayMonster(store_monster);

        mLblName.text = StringTable.Get(store_monster.name);
    }

    void UpdateInfo()
    {
        var monster = GameDataManager.instance.GetMonster(mContract.monster_uid);
        var conSeason = GameDataManager.instance.GetContractorSeasonByUid(this.mContract.contractor_uid);

        // currPoint is the count of bonus items already reached, taken as the index of the first
        // item past day_cnt. If every item is reached, the loop never breaks and currPoint stays
        // at the full item count.
        var currPoint = mDailyBonus.bonus_items.Count;

        for (var i = 0; i < mDailyBonus.bonus_items.Count; i++)
        {
            if (mDailyBonus.bonus_items[i].day > mContract.day_cnt)
            {
                currPoint = i;
                break;
            }
        }

        // Gauge text counts against REWARDS_COUNT. For example, with day_cnt 3 and item days 1, 2,
        // 3, 4, ..., the first day past 3 is at index 3, so the text shows 3 of 10.
        mLblGauge.text = string.Format(StringTable.Get("ustr.contract.percent"), currPoint, REWARDS_COUNT);
        // Width is progress divided by 11 times 860. With currPoint 5 that is RoundToInt(5 / 11f *
        // 860) = 391 pixels.
        mSpGauge.width = Mathf.RoundToInt(currPoint / 11f * MAX_WIDTH_GAUGE);
    }

    void UpdateRewards()
    {
        var nextItem = NextItem;

        // Once everything is claimed, NextItem is null and no slot gets the next tag.
        var hasNext = nextItem != null;

        for (int i = 0; i < REWARDS_COUNT; i++)
        {
            // Slots get 1-based indexes. A slot counts as completed when its day is at or below
            // day_cnt. The next tag goes only on the slot whose day equals the next item's day,
            // and hasNext guards the nextItem.day read.
            mRewardItems[i].SetData(i + 1, mDailyBonus.bonus_items[i], (mDailyBonus.bonus_items[i].day <= mContract.day_cnt), hasNext && mDailyBonus.bonus_items[i].day == nextItem.day);
        }
    }

    void UpdateContractor()
    {
        MsgMonster store_monster = GameDataManager.instance.GetMonster(mContract.monster_uid);
        MsgUserMonster display_monster = GameDataManager.instance.ConvertToDisplayMonster(store_monster);


        mMonsterItem.SetData(display_monster);
        mLblContractorName.text = string.Format("{0}({1})",
            StringTable.Get(store_monster.name),
            StringTable.Get(store_monster.element));

        // The description shows the day of the last bonus item, which is the day that finishes the
        // contract.
        mLblContractorDesc.text = string.Format(StringTable.Get("ustr.contract.dark.reward.desc"), mDailyBonus.bonus_items[mDailyBonus.bonus_items.Count - 1].day);
    }

    /// <summary>
    /// Bonus days up to 5 unlock through weekly quests, and later days unlock by the user's level,
    /// as the RewardItem labels show. If NextItem is null, neither branch runs and the button stays
    /// disabled.
    /// </summary>
    void UpdateBtnGetBonus()
    {
        var isEnabled = false;

        if (NextItem != null && NextItem.day <= 5)
        {
            var dtSetDate = GameTime.GetDateTimeFromUnixTime(mContract.last_reward_date);
            var setIso8601WeekOfYear = GameTime.GetIso8601WeekOfYear(dtSetDate);

            var dtServer = GameTime.DTUserNow;
            var serverIso8601WeekOfYeah = GameTime.GetIso8601WeekOfYear(dtServer);

            // Weekly rewards open only when the last reward date falls in an earlier year, or in
            // an earlier ISO week of the same year, than the user's current time. So at most one
            // quest-gated reward can be claimed per week.
            var bAvail = (dtSetDate.Year < dtServer.Year || (dtSetDate.Year == dtServer.Year && setIso8601WeekOfYear < serverIso8601WeekOfYeah));

            if (bAvail)
            {
                Protocol.MsgQuest quest = null;
                Protocol.MsgUserQuest user_quest = null;
                var quest_uids = GameDataManager.instance.GetQuestUids(Protocol.MsgQuest.QuestType.WEEKLY);
                var complete_quest_cnt = 0;

                // Counts the weekly quests that are done. A quest counts when it has a user record
                // from the current ISO week number, a known definition, and either its goal count
                // reached or its reward already taken. Quests that are skipped or cut off by the
                // break are not counted.
                foreach (var quest_uid in quest_uids)
                {
                    user_quest = UserDataManager.instance.GetUserQuest(quest_uid);

                    if (user_quest == null)
                    {
                        continue;
                    }

                    //check weekly
                    var dtSetDate_serverTime = GameTime.GetDateTimeFromUnixTime(UserDataManager.instance.ConvertUtcToUserLocalTime((long)user_quest.create_date));
                    var iso8601WeekOfYear = GameTime.GetIso8601WeekOfYear(dtSetDate_serverTime);

                    // A quest record from another week number ends the loop early. That leaves the
                    // count below the total, so the button stays disabled.
                    if (iso8601WeekOfYear != serverIso8601WeekOfYeah)
                    {
                        break;
                    }

                    quest = GameDataManager.instance.GetQuest(user_quest.quest_uid);

                    if (quest == null)
                    {
                        continue;
                    }

                    if (quest.goal_count <= user_quest.count || user_quest.rewarded)
                    {
                        complete_quest_cnt++;
                    }
                }

                // Enabled only when every weekly quest uid was counted. An empty quest list gives
                // 0 == 0 and enables it.
                isEnabled = quest_uids.Count == complete_quest_cnt;
            }
        }


        else if (NextItem != null && NextItem.day > 5)
        {
            // Level-gated rewards need two things: no reward taken yet today in local time, and a
            // user level at or above the item's day value. For example, day 20 needs level 20 or
            // higher.
            isEnabled = !GameTime.IsLocalTimeToday(mContract.last_reward_date) && NextItem != null && NextItem.day <= UserDataManager.instance.User.Lev ? true : false;
        }

        mBtnGetBonus.isEnabled = isEnabled;
    }

    /// <summary>
    /// Builds a message band for the reward just claimed. Monster rewards show the monster, and the
    /// listed currency and item types show an icon and an amount. Other types get a dialog with no
    /// data set.
    /// </summary>
    void PopupReward(MsgDailyBonus.MsgDailyBonusItem bonus_item)
    {
        DlgMessageBand dlg = Dialog.Create<DlgMessageBand>();

        if (bonus_item.item_type == MsgShopItem.ItemType.MONSTER_GRADE || bonus_item.item_type == MsgShopItem.ItemType.INSTANT_MONSTER_GRADE)
        {
            MsgMonster storeMonster = GameDataManager.instance.GetMonster(bonus_item.instant_monster_meta.monster_uid);

            if (storeMonster != null)
            {
                MsgUserMonster monster = GameDataManager.instance.ConvertToDisplayMonster(
                    storeMonster,
                    0,
                    storeMonster.born_grade,
                    bonus_item.instant_monster_meta.stat_weight_type);

                dlg.SetData(
                                StringTable.Get("ustr.contract.dark"),
                                StringTable.Get("ustr.lobby.quest.completed.toast.msg"),
                                monster, false, false);
            }
        }
        else if (
            bonus_item.item_type == MsgShopItem.ItemType.CURRENCY ||
            bonus_item.item_type == MsgShopItem.ItemType.GEM ||
            bonus_item.item_type == MsgShopItem.ItemType.ARENA_POINT ||
            bonus_item.item_type == MsgShopItem.ItemType.MATERIAL ||
            bonus_item.item_type == MsgShopItem.ItemType.ITEM ||
            bonus_item.item_type == MsgShopItem.ItemType.COIN ||
            bonus_item.item_type == MsgShopItem.ItemType.DRAGON_TICKET ||
            bonus_item.item_type == MsgShopItem.ItemType.ARENA_TICKET)
        {
            string atlasName = string.Empty;
            string iconName = string.Empty;
            string itemName = string.Empty;
            string itemAmount = string.Empty;

            GetBonusItemInfo(bonus_item, out atlasName, out iconName, out itemName, out itemAmount);
            var reward_msg = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), itemAmount, itemName);
            dlg.SetData(StringTable.Get("ustr.contract.dark"), reward_msg, atlasName, iconName, false, Vector3.zero);
        }

        // When the band is dismissed, the code checks whether the claim reached the last bonus
        // day. If it did, it opens the success script dialog and then tells the host through
        // SetOnDeleGetFinalBonus.
        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (mDailyBonus.bonus_items.Last().day == mContract.day_cnt)
            {
                //show success dialog
                var successDlg = Dialog.Create<DlgContract_Script>(true);
                successDlg.SetData(DlgContract_Script.MessageType.Successs, mContract);
                SetOnDeleGetFinalBonus();
            }
        };
    }

    /// <summary>
    /// Works out the atlas, sprite, localized name and formatted amount of a non-monster reward.
    /// The listed uids map to fixed sprites in the common atlas. Any other uid is looked up as an
    /// item, and MATERIAL, ITEM, COIN and TROPHY items switch to the food icon atlas. An unknown
    /// item leaves the sprite and name empty.
    /// </summary>
    void GetBonusItemInfo(MsgDailyBonus.MsgDailyBonusItem bonusItem, out string atlasName, out string spriteName, out string itemName, out string itemAmount)
    {
        atlasName = "UIAtlas/_common";
        spriteName = string.Empty;
        itemName = string.Empty;
        itemAmount = Utils.ToCurrency(bonusItem.uid_data.amount);

        switch (bonusItem.uid_data.uid)
        {
            case 100001:
                spriteName = "icon_gold_box";
                itemName = StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
                break;

            case 100004:
            case 100013:
            case 100014:
                spriteName = "icon_gem_box";
                itemName = StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
                break;

            case 100007:
                spriteName = "icon_energy_box";
                itemName = StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
                break;

            case 100009:
                spriteName = "currency_icon_arena_point_large";
                itemName = StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
                break;

            case 100008:
                spriteName = "currency_icon_arena_ticket_large";
                itemName = StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
                break;

            case 100012:
                spriteName = "currency_icon_dragon_ticket_large";
                itemName = StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
                break;
            default:
                var item = GameDataManager.instance.GetItem(bonusItem.uid_data.uid);

                if (item != null)
                {
                    spriteName = item.icon;
                    if (item.type == MsgItem.ItemType.MATERIAL)
                    {
                        atlasName = "UIAtlas/_icon_food";
                    }
                    else if (item.type == MsgItem.ItemType.ITEM)
                    {
                        atlasName = "UIAtlas/_icon_food";
                    }
                    else if (item.type == MsgItem.ItemType.COIN || item.type == MsgItem.ItemType.TROPHY)
                    {
                        atlasName = "UIAtlas/_icon_food";
                    }

                    itemName = StringTable.Get(item.name);
                }
                break;
        }
    }

    void OnBtnGetBonus()
    {
        // Only sends the request; the button state and the popup change when the reply reaches
        // OnPacketRspDarkContractBonus.
        Client.instance.RequestDarkContractBonus();
    }

    public delegate bool OnDeleUpdateCharacter(string textureName);

    public delegate bool OnDeleGetFinalBonus();

    #region iPacketHandler

    /// <summary>
    /// On success, the new contract replaces the old one only if the reply carries one. The popup
    /// appears only if that contract lists gifts and an item matches its day_cnt. Then only the
    /// gauge, the slots and the button are redrawn, because the character and contractor do not
    /// change.
    /// </summary>
    public void OnPacketRspDarkContractBonus(Clover.HttpResponseCode httpCode, Protocol.Result resCode, RspDarkContractBonus rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) == true)
        {
            if (rsp.contract != null)
            {
                this.mContract = rsp.contract;
            }

            if (rsp.contract != null && rsp.contract.gift.Count > 0 && CurrItem != null)
            {
                PopupReward(CurrItem);
            }

            UpdateInfo();
            UpdateRewards();
            UpdateBtnGetBonus();

        }
        else
        {
            // A reward-time rejection means the client's view of the unlock rules was out of date,
            // so the whole panel is redrawn. Any other failure shows the shared error dialog.
            if (resCode == Result.NOT_CORRECT_REWARD_TIME)
            {
                Toast.Show(StringTable.Get("ustr.err.common.error"), Toast.ToastTimeType.Normal);
                Refresh();
            }
            else
            {
                Utils.ShowCommonErrorDialog(resCode);
            }
        }
    }
    #endregion
}

/// <summary>
/// One reward slot. SetData stores the bonus item and its flags, and Refresh then sets the label,
/// the contents, the completed mark and the next tag.
/// </summary>
public class DlgDarkContract_BonusPanel_RewardItem : MonoBehaviour
{
    bool mIsCompleted;
    bool mShowNextTag;
    int mIndex;

    Transform mTrItem;
    Transform mTrMonsterItem;
    Transform mTrCompleted;
    Transform mTrNextTag;

    UISprite mSpItem;
    UILabel mLblIndex;
    UILabel mLblName;
    UILabel mLblAmount;

    Protocol.MsgDailyBonus.MsgDailyBonusItem mBonusItem; 

    MonsterItem mMonsterItem;

    void Awake()
    {
        mTrItem = transform.Find("Contents/Item");
        mTrMonsterItem = transform.Find("Contents/Monster");
        mTrCompleted = transform.Find("Completed");
        mTrNextTag = transform.Find("NextTag");

        mSpItem = transform.Find("Contents/Item/Icon").GetComponent<UISprite>();
        mLblIndex = transform.Find("TxtIndex").GetComponent<UILabel>();
        mLblName = transform.Find("TxtName").GetComponent<UILabel>();
        mLblAmount = transform.Find("TxtAmount").GetComponent<UILabel>();
        mMonsterItem = transform.Find("Contents/Monster/MonsterItem").GetComponent<MonsterItem>();
    }

    public void SetData(int index, Protocol.MsgDailyBonus.MsgDailyBonusItem bi, bool isCompleted, bool showNextTag)
    {
        mIndex = index;
        this.mIsCompleted = isCompleted;
        this.mShowNextTag = showNextTag;
        this.mBonusItem = bi;

        Refresh(index);
    }

    void Refresh(int index)
    {
        // Slots 1 to 5 are labeled as weekly quest clears. Later slots are labeled as a level plus
        // the item's day, which matches the level check in UpdateBtnGetBonus.
        if (index <= 5)
        {
            UpdateIndexQuest();
        }
        else
        {
            UpdateIndexLevel();
        }
        UpdateContents();
        UpdateCompleted();
        UpdateNextTag();

    }

    void UpdateIndexLevel()
    {
        mLblIndex.text = string.Format("{0}{1}", StringTable.Get("ustr.present.level"), mBonusItem.day);

    }

    void UpdateIndexQuest()
    {
        mLblIndex.text = string.Format("{0}", StringTable.Get("str.quest.desc.q.weekly.clear"));
    }

    /// <summary>
    /// Switches between the monster view and the item view by item type. For any other type,
    /// neither branch runs, and both views keep whatever state they had before.
    /// </summary>
    void UpdateContents()
    {
        if (mBonusItem.item_type == MsgShopItem.ItemType.MONSTER_GRADE || mBonusItem.item_type == MsgShopItem.ItemType.INSTANT_MONSTER_GRADE)
        {
            UpdateContentsMonster();
            NGUITools.SetActive(mTrItem.gameObject, false);
            NGUITools.SetActive(mTrMonsterItem.gameObject, true);
        }
        else if (
            mBonusItem.item_type == MsgShopItem.ItemType.CURRENCY ||
            mBonusItem.item_type == MsgShopItem.ItemType.GEM ||
            mBonusItem.item_type == MsgShopItem.ItemType.ARENA_POINT ||
            mBonusItem.item_type == MsgShopItem.ItemType.MATERIAL ||
            mBonusItem.item_type == MsgShopItem.ItemType.ITEM ||
            mBonusItem.item_type == MsgShopItem.ItemType.COIN ||
            mBonusItem.item_type == MsgShopItem.ItemType.DRAGON_TICKET ||
            mBonusItem.item_type == MsgShopItem.ItemType.ARENA_TICKET)
        {
            UpdateContentsItem();
            NGUITools.SetActive(mTrItem.gameObject, true);
            NGUITools.SetActive(mTrMonsterItem.gameObject, false);
        }
    }

    void UpdateContentsMonster()
    {
        MsgMonster store_monster = GameDataManager.instance.GetMonster(mBonusItem.instant_monster_meta.monster_uid);

        // With an unknown monster uid, the slot keeps its old monster, name and amount.
        if (store_monster == null)
        {
            return;
        }

        MsgUserMonster display_monster = GameDataManager.instance.ConvertToDisplayMonster(
            store_monster,
            0,
            store_monster.born_grade,
            mBonusItem.instant_monster_meta.stat_weight_type);

        mMonsterItem.SetData(display_monster);
        mLblName.text = StringTable.Get(store_monster.name);
        mLblAmount.text = string.Empty;
    }

    /// <summary>
    /// Uses the same uid mapping as GetBonusItemInfo on the panel, and also picks a scale per icon:
    /// currency boxes at 0.9 and ITEM types at 1.5.
    /// </summary>
    void UpdateContentsItem()
    {
        var atlasName = "UIAtlas/_common";
        var spriteName = string.Empty;
        var spriteScale = new Vector3(1.0f, 1.0f);
        var spriteLocalPosition = Vector3.zero;
        var itemName = string.Empty;
        var itemAmount = Utils.ToCurrency(mBonusItem.uid_data.amount);

        switch (mBonusItem.uid_data.uid)
        {
            case 100001:
                spriteName = "icon_gold_box";
                spriteScale = new Vector3(0.9f, 0.9f);
                itemName = StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
                break;

            case 100004:
            case 100013:
            case 100014:
                spriteName = "icon_gem_box";
                spriteScale = new Vector3(0.9f, 0.9f);
                itemName = StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
                break;

            case 100007:
                spriteName = "icon_energy_box";
                spriteScale = new Vector3(0.9f, 0.9f);
                itemName = StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
                break;

            case 100009:
                spriteName = "currency_icon_arena_point_large";
                itemName = StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
                break;

            case 100008:
                spriteName = "currency_icon_arena_ticket_large";
                itemName = StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
                break;

            case 100012:
                spriteName = "currency_icon_dragon_ticket_large";
                itemName = StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
                break;

            default:
                var item = GameDataManager.instance.GetItem(mBonusItem.uid_data.uid);

                if (item != null)
                {
                    spriteName = item.icon;
                    if (item.type == MsgItem.ItemType.MATERIAL)
                    {
                        spriteScale = new Vector3(1.0f, 1.0f);
                        atlasName = "UIAtlas/_icon_food";
                    }
                    else if (item.type == MsgItem.ItemType.ITEM)
                    {
                        spriteScale = new Vector3(1.5f, 1.5f);
                        atlasName = "UIAtlas/_icon_food";
                    }
                    else if (item.type == MsgItem.ItemType.COIN || item.type == MsgItem.ItemType.TROPHY)
                    {
                        spriteScale = new Vector3(1.0f, 1.0f);
                        atlasName = "UIAtlas/_icon_food";
                    }

                    itemName = StringTable.Get(item.name);
                }
                break;
        }

        // With no sprite resolved, the icon keeps its earlier atlas and sprite. Scale and position
        // are set after MakePixelPerfect so that they are the values the icon ends with.
        if (string.IsNullOrEmpty(spriteName) == false)
        {
            mSpItem.atlas = ResourceManager.instance.LoadUIAtlas(atlasName);
            mSpItem.spriteName = spriteName;

            mSpItem.MakePixelPerfect();
            mSpItem.transform.localScale = spriteScale;
            mSpItem.transform.localPosition = spriteLocalPosition;
        }

        mLblName.text = itemName;
        mLblAmount.text = itemAmount;
    }

    void UpdateCompleted()
    {
        NGUITools.SetActive(mTrCompleted.gameObject, this.mIsCompleted);
    }

    void UpdateNextTag()
    {
        NGUITools.SetActive(mTrNextTag.gameObject, this.mShowNextTag);
    }
}
