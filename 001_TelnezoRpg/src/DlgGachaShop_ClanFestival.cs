/*
 * Shows the clan festival screen: the clan title and emblem, the clan master's message, each
 * member's sent-gift count, the gifts waiting to be opened, a countdown, and a hero-essence gauge
 * toward a capped reward. OnDialogInit caches child widgets and the essence item. SetData fills
 * the state fields, and Refresh with its Update methods reads them, so SetData has to run before
 * the dialog refreshes. A gift row's open callback records the gift id, and when the open reply
 * arrives a coroutine chain runs: box effect, random reward dialog, essence band, NPC
 * congratulation and summon scene, then the final reward dialog. The Dark overlay shown during the
 * box effect makes OnBtnClose return early until the reward dialog hides it.
 */
using Clover;
using Protocol;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgGachaShop_ClanFestival : Dialog
{
    public static string Path = "UI/Lobby/GachaShop/Festival/DlgGachaShop_ClanFestival";
    /// <summary>
    /// Sprite used for both title emblems when the user has no clan; members get their clan's
    /// emblem icon instead.
    /// </summary>
    private const string DEFAULT_EMBLEM_SPRITE_NAME = "icon_clan_emblem_1";
    
    // Transform.
    private Transform mTrMemberListClan = null;
    private Transform mTrMemberListNoClan = null;
    private Transform mTrMaster = null;
    private Transform mTrGiftEmptyMessage = null;
    private Transform mTrMasterMessageButton = null;
    private Transform mTrDark = null;

    // UILabel.
    private UILabel mLblClanName = null;
    private UILabel mLblMasterName = null;
    private UILabel mLblMasterMessage = null;
    private UILabel mLblGiftTotalCount = null;
    private UILabel mLblExpireTime = null;
    private UILabel mLblReward = null;
    private UILabel mLblLimitCount = null;
    private UILabel mLblMaxResourceCount = null;
    private UILabel mLblResourceAmount = null;

    // UISprite.
    private UISprite mSpEmblemLeft = null;
    private UISprite mSpEmblemRight = null;
    private UISprite mSpMaster = null;
    private UISprite mSpSummonGauge = null;
    private UISprite mSpReward = null;

    // UIPanel.
    private UIPanel mPanelEffect = null;

    // EtcComponent.
    private UIInput mInputMasterMessage = null;
    private BoxCollider mInputBoxCollider = null;

    /// <summary>
    /// Set through the random reward dialog's callback; when true, the next GetRandomReward skips
    /// OpenEffect once and clears the flag.
    /// </summary>
    private bool mIsContinuosDraw = false;
    /// <summary>
    /// Computed in SetData as the sum of every member's send_gift_count; for example, members who
    /// sent 3, 0 and 5 give 8.
    /// </summary>
    private uint mGiftTotalCount = 0;
    /// <summary>
    /// Current essence amount; UpdateSummon compares it with the essence item's summon_value to
    /// fill the gauge, and each successful open reply overwrites it.
    /// </summary>
    private uint mHeroEssenceCount = 0;
    private bool mIsClanMember = false;
    /// <summary>
    /// Unix time of the festival end; while it is 0, LateUpdate does not refresh the countdown.
    /// </summary>
    private ulong mExpireDate = 0;
    private uint mReceivedRewordCount = 0;
    /// <summary>
    /// Reward count before the latest open reply; comparing it with mReceivedRewordCount tells the
    /// reward chain whether that open raised the count.
    /// </summary>
    private uint mPrevReceivedRewordCount = 0;
    /// <summary>
    /// Reward cap, taken from the current gacha shop event in SetData.
    /// </summary>
    private uint mMaxRewardCount = 0;
    private string mMasterMessage = string.Empty;
    /// <summary>
    /// First member whose is_master is true, or null when the list has none.
    /// </summary>
    private MsgClanFestivalGiftSendData mMaster = null;
    private List<MsgClanFestivalGift> mGiftList = new List<MsgClanFestivalGift>();
    private List<MsgClanFestivalGiftSendData> mMemberDataList = new List<MsgClanFestivalGiftSendData>();

    // Timer.
    float mElapsedTime = 0f;
    /// <summary>
    /// Set by every input change and cleared after a submit attempt, an error or a refresh; it
    /// decides whether OnMasterMessageEdit validates and sends or only focuses the input.
    /// </summary>
    private bool mIsModifyMasterMessage = false;

    // ItemData.
    private MsgItem mHeroEssence = null;
    private MsgItem mRewardItem = null;

    // OpenGift.
    private ulong mOpenedGift = 0;
    /// <summary>
    /// List entry that matched mOpenedGift when the open reply arrived, or null; OpenEffect picks
    /// its box effect from this entry.
    /// </summary>
    private MsgClanFestivalGift mOpenedGiftData = null;
    /// <summary>
    /// Non-null when the open reply carried a reward gift; GetReward only runs the random reward
    /// flow in that case.
    /// </summary>
    private MsgUserGift mRewardGift = null;
    private MsgUserGift mHeroEssenceGift = null;
    private uint mReceivedHeroEssenceAmount = 0;

    private UIInfiniteTableView mITVGiftList = null;
    private UIInfiniteTableView mITVMemberList = null;

    /// <summary>
    /// Invoked after a successful open with the number of gifts still in the list.
    /// </summary>
    public delegate void OnChangeGiftCount(int giftCount);
    public OnChangeGiftCount mDeleOnChangeGiftCount;

    /// <summary>
    /// Wires buttons by child path to method names and caches widgets by path, so the paths have to
    /// match the prefab's hierarchy.
    /// </summary>
    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("ClanMemberList/NoClan/Btn", "OnBtnJoinClan");
        SetDialogBtnHandler("Master/Message/Btn", "OnMasterMessageEdit");
        SetDialogBtnHandler("Summon/PanelContents/BtnHelp", "OnBtnSummonHelp");
        SetDialogBtnHandler("Summon/PanelContents/TxtInformation", "OnBtnInformation");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");

        mLblClanName = GetDialogChild("Title/TxtTitle").GetComponent<UILabel>();
        mLblMasterName = GetDialogChild("Master/Profile/Name").GetComponent<UILabel>();
        mLblMasterMessage = GetDialogChild("Master/Message/Txt").GetComponent<UILabel>();
        mLblGiftTotalCount = GetDialogChild("ClanMemberList/Clan/TxtAmount").GetComponent<UILabel>();
        mLblExpireTime = GetDialogChild("ExpireTime/TxtTime").GetComponent<UILabel>();
        mLblLimitCount = GetDialogChild("Summon/PanelContents/TxtLimit").GetComponent<UILabel>();
        mLblReward = GetDialogChild("Summon/PanelContents/Desc/TxtTitle").GetComponent<UILabel>();
        mLblResourceAmount = GetDialogChild("Summon/PanelContents/Amount/TxtCount").GetComponent<UILabel>();
        mLblMaxResourceCount = GetDialogChild("Summon/PanelContents/Amount/TxtMax").GetComponent<UILabel>();

        mSpEmblemLeft = GetDialogChild("Title/Emblem/Left").GetComponent<UISprite>();
        mSpEmblemRight = GetDialogChild("Title/Emblem/Right").GetComponent<UISprite>();
        mSpMaster = GetDialogChild("Master/Profile/Icon").GetComponent<UISprite>();
        mSpSummonGauge = GetDialogChild("Summon/PanelContents/Contents/Gauge").GetComponent<UISprite>();
        mSpReward = GetDialogChild("Summon/PanelContents/Contents/Egg").GetComponent<UISprite>();

        mInputMasterMessage = GetDialogChild("Master/Message").GetComponent<UIInput>();
        mInputBoxCollider = GetDialogChild("Master/Message").GetComponent<BoxCollider>();
        mPanelEffect = GetDialogChild("Summon/PanelContents/Contents/BubbleEffect").GetComponent<UIPanel>();

        mTrMemberListClan = GetDialogChild("ClanMemberList/Clan");
        mTrMemberListNoClan = GetDialogChild("ClanMemberList/NoClan");
        mTrMaster = GetDialogChild("Master");
        mTrGiftEmptyMessage = GetDialogChild("GiftList/TxtEmpty");
        mTrMasterMessageButton = GetDialogChild("Master/Message/Btn");
        mTrDark = GetDialogChild("Dark");

        mITVGiftList = GetDialogChild("GiftList/Clan/List/ScrollView").GetComponent<UIInfiniteTableView>();
        mITVMemberList = GetDialogChild("ClanMemberList/Clan/List/ScrollView").GetComponent<UIInfiniteTableView>();

        // Looked up once by its string key; SetData, UpdateSummon and GetHeroEssence all
        // dereference this item.
        mHeroEssence = GameDataManager.instance.GetItem(GameDataManager.instance.GetUidByString("item.clan.festival.hero.essence"));

        EventDelegate submitEvent = new EventDelegate(this, "OnMasterMessageEdit");
        // Submitting the input takes the same path as pressing the edit button.
        EventDelegate.Add(mInputMasterMessage.onSubmit, submitEvent);

        EventDelegate changeEvent = new EventDelegate(this, "OnMasterMessageModify");
        // Each text change marks the message as modified, so a submit only validates and sends
        // once the text has actually been edited.
        EventDelegate.Add(mInputMasterMessage.onChange, changeEvent);
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    /// <summary>
    /// Membership comes from the user's cached clan at call time, not from the members list; the
    /// lists passed in are kept by reference, so later removals in mGiftList act on the caller's
    /// list object.
    /// </summary>
    public void SetData(uint giftTotalCount, uint receivedRewardCount, uint heroEssenceAmount, ulong expireDate, List<MsgClanFestivalGiftSendData> members, List<MsgClanFestivalGift> gifts)
    {
        if ( UserDataManager.instance.Clan != null )
            mIsClanMember = true;
        else
            mIsClanMember = false;

        mMemberDataList = members;
        mExpireDate = expireDate;
        // Reset before summing, so repeated SetData calls do not accumulate.
        mGiftTotalCount = 0;
        for (int i = 0; i < members.Count; ++i)
            mGiftTotalCount += members[i].send_gift_count;

        if(UserDataManager.instance.Clan != null)
            mMasterMessage = UserDataManager.instance.Clan.clan_festival_message;

        mReceivedRewordCount = receivedRewardCount;
        // Both counts start equal, so nothing counts as newly earned until an open reply changes
        // the current count.
        mPrevReceivedRewordCount = receivedRewardCount;
        mMaxRewardCount = UserDataManager.instance.CurrGachaShopEvent.reward.amount;
        mHeroEssenceCount = heroEssenceAmount;
        mGiftList = gifts;
        mMaster = members.Find(x => x.is_master == true);
        mRewardItem = GameDataManager.instance.GetItem(mHeroEssence.hero_essence.reward_item_uid);
    }

    /// <summary>
    /// Unscaled time keeps the countdown running when Time.timeScale is 0; the label is redrawn
    /// about once per second, and the timer keeps growing while the expire date is 0, so the first
    /// frame after a date is set redraws at once.
    /// </summary>
    private void LateUpdate()
    {
        mElapsedTime += Time.unscaledDeltaTime;
        if( mElapsedTime > 1 && mExpireDate > 0)
        {
            mElapsedTime = 0;
            UpdateExpireTime();
        }
    }

    #region refresh
    /// <summary>
    /// Each step reads fields that SetData fills; none of them sends a request.
    /// </summary>
    private void Refresh()
    {
        UpdateClanInfo();
        UpdateMember();
        UpdateGift();
        UpdateExpireTime();
        UpdateSummon();
    }

    /// <summary>
    /// Non-members get a placeholder name and the default emblem with the master section hidden.
    /// For members, the master's own view enables the input's collider and uses a prompt when the
    /// message is empty, while everyone else gets a disabled collider and a randomly chosen default
    /// line.
    /// </summary>
    private void UpdateClanInfo()
    {
        string clanName = string.Empty;
        string emblem = string.Empty;

        NGUITools.SetActive(mTrMaster.gameObject, mIsClanMember);
        if (mIsClanMember)
        {
            clanName = UserDataManager.instance.Clan.name;
            string masterMsg = mMasterMessage;
            emblem = GameDataManager.instance.GetClanEmblem(UserDataManager.instance.Clan.emblem_id).icon;

            if( mMaster != null)
            {
                mSpMaster.spriteName = StringHelper.GetProfileIconName(mMaster.user_profile_icon_uid, mMaster.char_type, mMaster.skin_type);
                if (mLblMasterName != null)
                    mLblMasterName.text = mMaster.name;
            }

            if (mLblMasterMessage != null)
            {
                if (mMaster != null && mMaster.user_id == UserDataManager.instance.User.UserId)
                {
                    if (mInputBoxCollider != null)
                        mInputBoxCollider.enabled = true;

                    if (string.IsNullOrEmpty(mMasterMessage))
                    {
                        masterMsg = StringTable.Get("ustr.gacha.festival.clan.master.word");
                        mInputMasterMessage.defaultText = masterMsg;
                    }
                }
                else
                {
                    if (mInputBoxCollider != null)
                        mInputBoxCollider.enabled = false;

                    if (string.IsNullOrEmpty(mMasterMessage))
                    {
                        // Random.Range with int bounds excludes the maximum, so a setting of 3
                        // yields 0 to 2 and the +1 gives suffix keys 1 to 3.
                        int defaultIndex = Random.Range(0, GameDataManager.GetSetting("gacha.clan.festival.word.default.count").v_int) + 1;
                        masterMsg = StringTable.Get(string.Format("ustr.gacha.festival.clan.master.word.default.{0}", defaultIndex));
                    }
                }

                // The input's value is only assigned when a real message exists; otherwise the
                // input keeps its placeholder while the label shows the prompt or default line.
                if (!string.IsNullOrEmpty(mMasterMessage))
                    mInputMasterMessage.value = masterMsg;
                // Cleared after the value is assigned, so a refresh on its own never counts as an
                // edit.
                mIsModifyMasterMessage = false;
                mLblMasterMessage.text = masterMsg;
            }

            if (mTrMasterMessageButton != null)
                NGUITools.SetActive(mTrMasterMessageButton.gameObject, mMaster != null && mMaster.user_id == UserDataManager.instance.User.UserId);
        }
        else
        {
            clanName = StringTable.Get("ustr.gift.clan.not.joined");
            emblem = DEFAULT_EMBLEM_SPRITE_NAME;
        }

        if (mLblClanName != null)
            mLblClanName.text = clanName;

        if (mSpEmblemLeft != null)
            mSpEmblemLeft.spriteName = emblem;
        if (mSpEmblemRight != null)
            mSpEmblemRight.spriteName = emblem;
    }

    /// <summary>
    /// Swaps between the member list and the join-clan panel; InitOrRefresh receives the row count
    /// and a callback that fills each row by index.
    /// </summary>
    private void UpdateMember()
    {
        NGUITools.SetActive(mTrMemberListClan.gameObject, mIsClanMember == true);
        NGUITools.SetActive(mTrMemberListNoClan.gameObject, mIsClanMember != true);

        if (mIsClanMember)
        {
            if (mLblGiftTotalCount != null)
                mLblGiftTotalCount.text = mGiftTotalCount.ToString();

            // Rows at index 100 or above are left unfilled; with 120 members only rows 0 to 99 get
            // data.
            int tempMax = 100;

            mITVMemberList.InitOrRefresh(mMemberDataList.Count, (item, index) =>
            {
                if (index < 0 || index >= tempMax)
                {
                    return;
                }

                GameObject itemGO = item.Target;
                DlgGachaShop_ClanFestival_MemberItem member = itemGO.GetComponent<DlgGachaShop_ClanFestival_MemberItem>();

                member.SetData(mMemberDataList[index].user_profile_icon_uid, mMemberDataList[index].char_type, mMemberDataList[index].skin_type, mMemberDataList[index].name, mMemberDataList[index].send_gift_count);
            });

        }
    }

    /// <summary>
    /// The empty message appears only when no gifts are listed. Each filled row gets a callback
    /// that stores its gift id in mOpenedGift, which the open reply later uses to find and remove
    /// the entry.
    /// </summary>
    private void UpdateGift()
    {
        bool isEmpty = true;

        if (mGiftList.Count > 0)
            isEmpty = false;

        int tempMax = 100;
        mITVGiftList.InitOrRefresh(mGiftList.Count, (item, index) =>
        {
            if (index < 0 || index >= tempMax)
            {
                return;
            }

            GameObject itemGO = item.Target;
            DlgGachaShop_ClanFestival_GiftItem gift = itemGO.GetComponent<DlgGachaShop_ClanFestival_GiftItem>();

            gift.SetData(mGiftList[index].id, mGiftList[index].clan_festival_gift_uid, mGiftList[index].sender_lev, mGiftList[index].sender_name);
            // Assigned every time a row is filled, so a recycled row reports the id of the gift it
            // currently shows.
            gift.mDeleOpenGiftItem = id =>
            {
                mOpenedGift = id;
            };
        });
        NGUITools.SetActive(mTrGiftEmptyMessage.gameObject, isEmpty);
    }

    /// <summary>
    /// The end time converts straight from Unix time, while now is the server's UTC time converted
    /// to the user's local time. Under a day uses the hour format, e.g. 23h 59m 59s; otherwise the
    /// day format, e.g. 1 day 2 h 3 m 4 s passes 1, 2, 3, 4. A past end shows zeros.
    /// </summary>
    private void UpdateExpireTime()
    {
        if(mLblExpireTime != null)
        {
            string format = string.Empty;

            System.DateTime expireTime = GameTime.GetDateTimeFromUnixTime((long)mExpireDate);
            System.DateTime now = UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow));

            System.TimeSpan timeSpan = expireTime - now;

            if (timeSpan.TotalSeconds > 0)
            {
                if (timeSpan.TotalDays < 1)
                    format = string.Format(StringTable.Get("ustr.time.left"), timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                else
                    format = string.Format(StringTable.Get("ustr.time.left.day"), timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            }
            else
            {
                format = string.Format(StringTable.Get("ustr.time.left"), 0, 0, 0);
            }
            mLblExpireTime.text = format;
        }
    }

    /// <summary>
    /// The limit label shows received over cap. At the cap the amount label is hidden in favour of
    /// the max label.
    /// </summary>
    private void UpdateSummon()
    {
        if (mLblLimitCount != null)
            mLblLimitCount.text = string.Format(StringTable.Get("ustr.summon.fusion.limit.cnt"), mReceivedRewordCount, mMaxRewardCount);

        if (mLblReward != null)
            mLblReward.text = StringTable.Get(mRewardItem.name);

        if (mSpReward != null)
            mSpReward.spriteName = mRewardItem.icon;

        if (mLblResourceAmount != null)
        {
            bool isMaxCount = mReceivedRewordCount >= mMaxRewardCount;
            NGUITools.SetActive(mLblResourceAmount.gameObject, !isMaxCount);
            NGUITools.SetActive(mLblMaxResourceCount.gameObject, isMaxCount);

            // hero_essence
            uint maxEssenceCount = mHeroEssence.hero_essence.summon_value;

            if (mReceivedRewordCount < mMaxRewardCount)
                mLblResourceAmount.text = string.Format("{0}/{1}", mHeroEssenceCount, maxEssenceCount);
        }

        // The gauge is full when the essence exceeds summon_value or the reward cap is reached;
        // otherwise it is the fraction, e.g. 30 of 120 gives 0.25.
        float ratio = (mHeroEssenceCount <= mHeroEssence.hero_essence.summon_value && mReceivedRewordCount < mMaxRewardCount) ? mHeroEssenceCount / (float)mHeroEssence.hero_essence.summon_value : 1;

        mSpSummonGauge.fillAmount = ratio;

        float startOffset = -264;
        float endOffset = 276;
        // The effect clip moves with the gauge: ratio 0 gives -264, 0.25 gives -195, and 1 gives
        // 12.
        mPanelEffect.clipOffset = new Vector2(0, startOffset + (endOffset * ratio));
    }
    #endregion

    #region Btn
    /// <summary>
    /// Shows a toast and stays put when clan play or the clan season check fails. Otherwise the
    /// target panel is stored in a static field, and the scene is only switched when
    /// SelectStageScene is not already current.
    /// </summary>
    private void OnBtnJoinClan()
    {
        if (!UserDataManager.instance.IsPlayableClan() || !GameDataManager.instance.CheckClanSeason())
        {
            Toast.Show(StringTable.Get("ustr.dlg.quest.direct.link.toastmsg"), Toast.ToastTimeType.Normal);
            return;
        }

        SelectStageScene.ShowPanel = SelectStageScene.PanelType.Clan;
        if (SceneManager.CurrScene != "SelectStageScene")
            SceneManager.switchScene("SelectStageScene");
    }

    #region masterMessage
    private void OnMasterMessageModify()
    {
        mIsModifyMasterMessage = true;
    }

    /// <summary>
    /// Only the clan master can act here. After an edit the text is checked locally, and a valid
    /// text is sent to the server, whose reply arrives in OnPacketRspChangeClanFestivalMessage; an
    /// invalid one maps its result to an error message. Without an edit, the call just focuses the
    /// input, so the first button press starts editing.
    /// </summary>
    private void OnMasterMessageEdit()
    {
        if(mMaster.user_id == UserDataManager.instance.User.UserId)
        {
            if(mIsModifyMasterMessage)
            {
                Result result = 0;
                // Passed the values 2 and 40 as they stand; result is filled with the reason when
                // the check fails.
                bool isAvailable = StringTable.instance.IsAvailableHelloMsg(mInputMasterMessage.value, 2, 40, out result);
                if(isAvailable)
                {
                    TelnezoRpg.Client.instance.RequestChangeClanFestivalMessage(mInputMasterMessage.value);
                }
                else
                {
                    string errorMessage = StringTable.Get("ustr.err.selfdesc.invalid");
                    if( result == Result.NAME_FORBIDDEN_WORD)
                        errorMessage = StringTable.Get("ustr.err.name.forbidden");
                    else if( result == Result.SELFDESC_INVALID_SIZE)
                        errorMessage = StringTable.Get("ustr.err.selfdesc.restrictlength");

                    ShowErrorChangeMasterMessage(errorMessage);
                }
                // Cleared whether or not the text passed, so submitting again without changes only
                // refocuses the input.
                mIsModifyMasterMessage = false;
            }
            else
                mInputMasterMessage.isSelected = true;
        }
    }

    /// <summary>
    /// Empties both the placeholder and the value and saves the empty value before the toast shows.
    /// </summary>
    private void ShowErrorChangeMasterMessage(string msg)
    {
        mInputMasterMessage.defaultText = string.Empty;
        mInputMasterMessage.value = string.Empty;
        mInputMasterMessage.SaveValue();
        mIsModifyMasterMessage = false;

        Toast.Show(msg, Toast.ToastTimeType.Normal);
    }
    #endregion

    /// <summary>
    /// Builds the help box: an icon-and-text widget from a prefab showing the essence item,
    /// attached to a confirm message box.
    /// </summary>
    private void OnBtnSummonHelp()
    {
        string commonSmallIconPath = "UI/Common/Common_SmallIconAndText";
        string desc = StringTable.Get("ustr.gacha.festival.clan.hero.essence.desc");
        string descSub = StringTable.Get("ustr.gacha.festival.clan.hero.essence.desc.sub");
        string okButton = StringTable.Get("ustr.ok");

        uint iconItemUid = GameDataManager.instance.GetUidByString("item.clan.festival.hero.essence");
        MsgItem item = GameDataManager.instance.GetItem(iconItemUid);

        GameObject rc = ResourceManager.instance.Load(commonSmallIconPath) as GameObject;
        GameObject helpIcon = GameObject.Instantiate(rc);
        Common_IconAndText iconText = helpIcon.GetComponent<Common_IconAndText>();
        iconText.SetAtlasIcon("UIAtlas/_common", item.icon, new Vector2(0.85f, 0.85f));
        iconText.SetText(StringTable.Get(item.name));
        iconText.SetTextCenter();

        DlgMessageBox dlgMsg = DlgMessageBox.Create(desc, descSub, string.Empty, DlgMessageBox.MsgBoxType.Confirm).setOkButtonTitle(okButton);
        dlgMsg.AddCustomUI(helpIcon);
    }

    private void OnBtnInformation()
    {
        Create<DlgGachaShop_ClanFestival_RewardInfo>();
    }
    #endregion

    #region PacketResponse
    /// <summary>
    /// On success only the cached clan data takes the new message; this dialog's mMasterMessage and
    /// labels are not changed here. Server rejections reuse ShowErrorChangeMasterMessage to clear
    /// the input.
    /// </summary>
    public void OnPacketRspChangeClanFestivalMessage(HttpResponseCode httpCode, Result resCode, RspChangeClanFestivalMessage rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            if (UserDataManager.instance.Clan != null)
                UserDataManager.instance.Clan.clan_festival_message = rsp.clan_festival_message;
        }
        else if (resCode == Result.NAME_FORBIDDEN_WORD)
        {
            ShowErrorChangeMasterMessage(StringTable.Get("ustr.err.selfdesc.invalid"));
        }
        else if (resCode == Result.SELFDESC_INVALID_SIZE)
        {
            ShowErrorChangeMasterMessage(StringTable.Get("ustr.err.selfdesc.restrictlength"));
        }
        else if (resCode == Result.FREE_FORMAT_CONTENT_DUPLICATED)
        {
            ShowErrorChangeMasterMessage(StringTable.Get("ustr.err.selfdesc.invalid"));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// On success the counts are updated first, the opened gift is removed and the list redrawn,
    /// the remaining count goes to user data and the delegate, and then the reward chain starts. A
    /// missing festival shows a box whose close schedules ErrorNotInClanFestival.
    /// </summary>
    public void OnPacketRspOpenClanFestivalGift(HttpResponseCode httpCode, Result resCode, RspOpenClanFestivalGift rsp)
    {
        if(Check.IsRspOk(httpCode, resCode))
        {
            mHeroEssenceCount = rsp.my_clan_festival_data.hero_essence_count;
            // Captured before overwriting; e.g. 2 before and a reply of 3 leaves prev 2 and
            // current 3, which marks this open as having raised the reward count.
            mPrevReceivedRewordCount = mReceivedRewordCount;
            mReceivedRewordCount = rsp.my_clan_festival_data.reward_count;
            mRewardGift = rsp.reward_gift;
            mHeroEssenceGift = rsp.hero_essence_reward_gift;

            MsgClanFestivalGift findItem = mGiftList.Find(x => x.id == mOpenedGift);
            mOpenedGiftData = findItem;
            if( findItem != null)
            {
                // When no entry matches, nothing is removed and the list is not redrawn, but the
                // counts and the reward chain still go ahead.
                mGiftList.Remove(findItem);
                UpdateGift();
            }        

            UserDataManager.instance.ClanFestivalGiftCount = (uint)mGiftList.Count;
            if( mDeleOnChangeGiftCount != null)
            {
                mDeleOnChangeGiftCount(mGiftList.Count);
            }

            StartCoroutine(GetReward(rsp));
        }
        else if ((int)resCode == (int)Result.CLAN_FESTIVAL_NOT_FOUND)
        {
            DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.err.gacha.festival"), DlgMessageBox.MsgBoxType.Confirm);
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                // Invoke with zero delay defers the close to Unity's Invoke scheduling rather than
                // running it inside the message box callback.
                Invoke("ErrorNotInClanFestival", 0f);
            };
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Success opens a friend popup with the returned friend; two result codes get their own toasts
    /// and the rest go to the common error dialog.
    /// </summary>
    public void OnPacketRspFindFriend(HttpResponseCode httpCode, Result resCode, RspFindFriend rsp)
    {
        /// Success.
        if (Check.IsRspOk(httpCode, resCode))
        {
            DlgCommonUI_FriendPopup dialog = Dialog.Create<DlgCommonUI_FriendPopup>();
            dialog.SetData(DlgCommonUI_FriendPopup.ItemType.Friend, rsp.friend);
        }
		//	존재하지 않는 친구.
        else if ((int)resCode == (int)Result.USER_NOT_FOUND)
        {
            Toast.Show(StringTable.Get("ustr.toast.no.found.friend"), Toast.ToastTimeType.Normal);
        }
		//	임의로 만든 유저ID로 검색시 .
		else if ((int)resCode == (int)Result.INETERNAL_ID_DECODING_FAIL)
		{
			Toast.Show(StringTable.Get("str.err.friend.unavailable.id"), Toast.ToastTimeType.Normal);
		}
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    #endregion

    #region GetReward
    /// <summary>
    /// Without a reward gift only the gauge and labels are refreshed; no dialog opens.
    /// </summary>
    IEnumerator GetReward(RspOpenClanFestivalGift rsp)
    {
        if (mRewardGift != null)
        {
            yield return StartCoroutine(GetRandomReward(rsp));
        }
        else
            UpdateSummon();
    }

    /// <summary>
    /// Plays the box effect unless the previous reward dialog asked for a continuous draw, and that
    /// request is used up here. The new reward dialog hides Dark before it refreshes, which lets
    /// the close button work again.
    /// </summary>
    IEnumerator GetRandomReward(RspOpenClanFestivalGift rsp)
    {
        if (!mIsContinuosDraw)
            yield return StartCoroutine(OpenEffect());
        else
            mIsContinuosDraw = false;

        DlgGachaShop_ClanFestival_RandomReward dlg = Dialog.Create<DlgGachaShop_ClanFestival_RandomReward>();
        dlg.SetOnDialogPreRefresh = () =>
        {
            NGUITools.SetActive(mTrDark.gameObject, false);
        };
        dlg.mDeleOpenGiftItem = giftID =>
        {
            mOpenedGift = giftID;
        };
        dlg.mDeleContinuousDraw = isContinue =>
        {
            mIsContinuosDraw = isContinue;
        };

        ulong nextGiftID = 0;
        // The dialog is offered the last gift in the list as the next one to open, or 0 when none
        // remain.
        if (mGiftList.Count > 0)
            nextGiftID = mGiftList[mGiftList.Count - 1].id;

        // Reached when the cap was already hit before this open, e.g. max 5, prev 5, current 5;
        // the dialog switches its button right away.
        if( mReceivedRewordCount == mMaxRewardCount && mPrevReceivedRewordCount == mReceivedRewordCount)
        {
            dlg.ChangeButton();
        }

        // The completion callback refreshes the gauge and then starts the essence step; the reward
        // gift is added to user data right after the dialog is set up.
        dlg.SetData(rsp.gift_sender_user_profile_icon_uid, rsp.gift_sender_char_type, rsp.gift_sender_skin_type, rsp.gift_sender_name, rsp.gift_sender_hello_message, nextGiftID, mGiftList.Count, rsp.reward_gift, () =>
        {
            UpdateSummon();
            StartCoroutine(GetHeroEssence(rsp, dlg));
        });
        if (rsp.reward_gift != null)
            UserDataManager.instance.AddUserGift(rsp.reward_gift);
    }

    /// <summary>
    /// The band shows when the cap is not reached or this open raised the count; e.g. max 5 with
    /// prev 4 and current 5 shows it, while prev 5 and current 5 skips it. The coroutine checks at
    /// the end of each frame until the band's message sets isFinish, then starts the essence reward
    /// step.
    /// </summary>
    IEnumerator GetHeroEssence(RspOpenClanFestivalGift rsp, DlgGachaShop_ClanFestival_RandomReward dlg)
    {
        bool isFinish = false;
        if ( mReceivedRewordCount < mMaxRewardCount || mPrevReceivedRewordCount != mReceivedRewordCount)
        {
            dlg.ChangeButton();
            DlgMessageBand dlgMB = Dialog.Create<DlgMessageBand>();
            string title = StringTable.Get("ustr.gacha.festival.clan.bonus.title");
            string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), rsp.get_hero_essence_amount, StringTable.Get(mHeroEssence.name));
            string atlasName = "UIAtlas/_common";
            string spriteName = "icon_star_essence_festival";
            // A new sprite object carries the essence icon into the band, which receives it with a
            // scale of two.
            GameObject goItem = new GameObject("Item");
            UISprite spItem = goItem.AddComponent<UISprite>();
            spItem.atlas = ResourceManager.instance.LoadUIAtlas(atlasName);
            spItem.spriteName = spriteName;
            spItem.MakePixelPerfect();
            dlgMB.SetData(title, desc, goItem, Vector3.one * 2, false);

            dlgMB.SetOnDialogMsg = (msg) =>
            {
                isFinish = true;
            };

            if (rsp.hero_essence_reward_gift != null)
                dlg.ShowNextButton(false);

            while (isFinish != true)
            {
                yield return new WaitForEndOfFrame();
            }
        }

        StartCoroutine(GetEssenceReward(rsp, dlg));
    }

    /// <summary>
    /// Does nothing without an essence reward gift; otherwise it starts the congratulation sequence
    /// and adds the gift to user data.
    /// </summary>
    IEnumerator GetEssenceReward(RspOpenClanFestivalGift rsp, DlgGachaShop_ClanFestival_RandomReward dlg)
    {
        if (rsp.hero_essence_reward_gift != null)
        {
            ShowCongratzSeq(rsp.hero_essence_reward_gift, dlg);
            UserDataManager.instance.AddUserGift(rsp.hero_essence_reward_gift);
        }
        yield break;
    }

    /// <summary>
    /// When the NPC talk finishes, the summon starts and the random reward dialog closes. When the
    /// talk dialog is created, a celebration effect is placed under the current talk UI at zero
    /// position and unit scale.
    /// </summary>
    void ShowCongratzSeq(MsgUserGift reward, DlgGachaShop_ClanFestival_RandomReward dlgRandomReward)
    {
        NPCTalkManager ntm = NPCTalkManager.instance;
        uint npcTalkSeqUid = GameDataManager.instance.GetUidByString("npc.tseq.festival.congratulation.01");

        NPCTalkManager.NPCTalkCompleted completed = delegate ()
        {
            StartCoroutine(Summon(reward));
            dlgRandomReward.CloseDialog();
        };

        NPCTalkManager.NPCTalkDialogCreated created = delegate (Dialog dlg)
        {
            Object efObj = ResourceManager.instance.Load("UI/Effect/Celebration_Common", typeof(GameObject));
            GameObject efObjRes = efObj as GameObject;
            GameObject efMadeObj = GameObject.Instantiate(efObjRes) as GameObject;
            efMadeObj.transform.parent = NPCTalkManager.instance.CurrentNPCTalkUI.transform;
            efMadeObj.transform.localPosition = Vector3.zero;
            efMadeObj.transform.localScale = Vector3.one;
        };
        ntm.PlayNPCTalkSequence(npcTalkSeqUid, completed, created);
    }

    /// <summary>
    /// The hide callback is assigned before the summon starts, so when the full scene reports it is
    /// hidden the festival reward dialog opens with this gift; assigning replaces any earlier
    /// callback.
    /// </summary>
    IEnumerator Summon(MsgUserGift reward)
    {
        FullSceneManager.instance.SetOnShowFullScene = (show) =>
        {
            if (!show)
            {
                DlgGachaShop_FestivalReward dlg = Create<DlgGachaShop_FestivalReward>();
                dlg.SetData(reward, "ustr.gacha.festival.reward.get.desc", string.Empty);
            }
        };
        FullSceneManager.instance.SummonHeroEssence();
        yield break;
    }

    IEnumerator OpenEffect()
    {
        string path = string.Empty;
        // Uses the gift found in the list when the open reply arrived. If none was found, no
        // effect plays and mTrDark stays as it was.
        MsgClanFestivalGift delete = mOpenedGiftData;
        if (delete == null)
            yield break;

        // Any other uid leaves the path empty, so no effect plays and Dark is not shown.
        switch (delete.clan_festival_gift_uid)
        {
            // Normal Festival Box.
            case 251503680:
                path = "UI/Effect/FestivalBox_Open_Normal";
                break;
            // Special Festival Box.
            case 251503677:
                path = "UI/Effect/FestivalBox_Open_Special";
                break;
        }

        if (path == string.Empty)
            yield break;

        GameObject effect = null;
        // Dark goes up before the asynchronous load and keeps OnBtnClose blocked until the random
        // reward dialog hides it.
        NGUITools.SetActive(mTrDark.gameObject, true);
        yield return StartCoroutine(TelnezoRpg.MonoBehaviourSingleton<ResourceManager>.instance.LoadAsync(path, typeof(UnityEngine.GameObject), (res) =>
        {
            effect = res as GameObject;
        }));

        GameObject goEffectRoot = GlobalGOHolder.UIRoot;

        if (effect == null || goEffectRoot == null)
            yield break;

        GameObject goMade = NGUITools.AddChild(goEffectRoot, effect);
        TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.battle_result_boxopen, 0f, false);
        TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.notice_congratulation, 2f, false);

        // The effect stays on screen for three seconds before it is destroyed.
        yield return new WaitForSeconds(3f);

        if (goMade != null)
            Destroy(goMade);

        yield break;
    }
    #endregion

    /// <summary>
    /// Sends the result's name as the dialog message and then closes, which only works while Dark
    /// is hidden.
    /// </summary>
    void ErrorNotInClanFestival()
    {
        SendDialogMsg(((Result)Result.CLAN_FESTIVAL_NOT_FOUND).ToString(), true);
        OnBtnClose();
    }

    /// <summary>
    /// Closing is ignored while Dark is active, which covers the open effect and the time until the
    /// reward dialog appears.
    /// </summary>
    protected override void OnBtnClose()
    {
        if (mTrDark.gameObject.activeSelf == true)
            return;

        base.OnBtnClose();
    }
}
