/*
 * Shows a promise-package offer and drives its purchase. SetData looks up the shop item and the
 * user's shop meta, and parses the meta JSON for the purchase deadline and purchase count.
 * OnDialogShow then fills in the title, NPC balloon, reward slots and price, and starts a
 * countdown that refreshes every second and disables buying when time runs out. Pressing buy
 * checks the deadline, sends iOS guest cash purchases through a confirmation box first, checks for
 * pending store transactions and then requests a purchase id. OnPacketRspPurchaseId starts the
 * store purchase, and OnPacketRspShopPurchase marks the package as bought and shows the reward
 * band. SetData has to run before the dialog is shown, or OnDialogShow returns without filling
 * anything.
 */
using UnityEngine;
using System.Collections;
using Newtonsoft.Json.Linq;
using TelnezoRpg;
using Clover;
using System.Collections.Generic;
using Protocol;

public class DlgPromise_Package : Dialog
{
    public static string Path = "UI/Lobby/DailyBonus/Promise/DlgPromise_Package";

    UILabel mLbTitle;
    UILabel mLbRemindTimer;

    UISprite mSpLbNpc;
    UILabel mLbNpc;
    UISprite mSpNpcIcon;

    Transform mTrReward;
    UIMakeCenter mMCReward;

    UILabel mLbPrice;
    UIButton mBtnBuy;
    Transform mTrBtnDark;

    Protocol.MsgShopItem mShopItem;
    Protocol.MsgUserShopMeta mUserShopMeta;

    /// <summary>
    /// Purchase deadline in user-local seconds, read from "limit_timestamp_ul". It is compared with
    /// ConvertUtcToUserLocalTime(GameTime.ServerUtcNow), and a difference of zero or less means the
    /// sale is over.
    /// </summary>
    long mLimitTimestampUserLocal;
    /// <summary>
    /// Read from "purchase_count". OnDialogShow enables the buy button only when this is zero.
    /// </summary>
    int mPurchaseCount;

    /// <summary>
    /// Set by a successful shop purchase response. Once true, RefreshButtonUI keeps the button
    /// disabled whatever argument it gets.
    /// </summary>
    bool mIsAlreadyBuy = false;

    /// <summary>
    /// Scans the promise-shop promise packages in list order and returns the uid of the first one
    /// whose start_trigger_quest_uid equals questUid. If nothing matches, or the list is empty, it
    /// returns 0, so callers can treat 0 as "no package".
    /// </summary>
    public static uint GetPromisPackageUid(uint questUid)
    {
        List<uint> useVersusShopLists = GameDataManager.instance.GetShopItemByItemType(MsgShopItem.ItemType.PROMISE_PACKAGE,
            MsgShopItem.WhereType.PROMISE_SHOP, false);

        uint resultPackageUid = 0;

        foreach (uint uid in useVersusShopLists)
        {
            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(uid);
            if (shopItem.promise_package.start_trigger_quest_uid == questUid)
            {
                resultPackageUid = uid;
                break;
            }
        }

        return resultPackageUid;
    }

    /// <summary>
    /// Button handlers are bound by child path, and the widgets are cached by path below. A path
    /// that doesn't match the prefab makes Find return null, and the GetComponent call after it
    /// then throws.
    /// </summary>
    protected override void OnDialogInit()
    {
        //UI 초기화
        {
            SetDialogBtnHandler("BtnClose", "OnBtnClose");
            SetDialogBtnHandler("Content/Buy/Button/BtnBuy", "OnBtnBuy");
            SetDialogBtnHandler("Bottom/Kr/BtnRetrieve", "OnBtnRetrieve");
        }

        //프리팹 연결
        Transform trTop = GetDialogChild("Top");
        {
            mLbTitle = trTop.Find("Title/Txt").GetComponent<UILabel>();

            //NPC.Txt -> NPC+Balloon
            mSpLbNpc = trTop.Find("Npc/Txt").GetComponent<UISprite>();
            // Label inside the balloon sprite mSpLbNpc. OnDialogShow widens the balloon from this
            // label's width.
            mLbNpc = trTop.Find("Npc/Txt/Txt").GetComponent<UILabel>();
            mSpNpcIcon = trTop.Find("Npc/Icon").GetComponent<UISprite>();
        }

        Transform trContent = GetDialogChild("Content");
        {
            mTrReward = trContent.Find("Reward");
            mMCReward = mTrReward.GetComponent<UIMakeCenter>();
        }

        Transform trBuy = trContent.Find("Buy");
        {
            mLbRemindTimer = trBuy.Find("Timer/Txt").GetComponent<UILabel>();

            Transform trBtnBuy = trBuy.Find("Button/BtnBuy");
            {
                mTrBtnDark = trBtnBuy.Find("Dark");
                mBtnBuy = trBtnBuy.GetComponent<UIButton>();
                mLbPrice = trBtnBuy.Find("Txt").GetComponent<UILabel>();
            }
        }
    }

    /// <summary>
    /// Only stores data. The widgets are filled later in OnDialogShow, which needs both mShopItem
    /// and mUserShopMeta to be non-null.
    /// </summary>
    public  void SetData(uint shopItemUid)
    {
        //기본 UI 업데이트
        mShopItem = GameDataManager.instance.GetShopItem(shopItemUid);
        mUserShopMeta = UserDataManager.instance.GetUserShopMetaByItemUid(shopItemUid);

        // meta 설정
        try
        {
            // If parsing or either cast throws, the exception is logged and any field not yet
            // assigned keeps its earlier value. On a fresh dialog that value is 0, which puts the
            // deadline in the past, so the countdown disables the button.
            JObject jo = JObject.Parse(mUserShopMeta.meta);

            mLimitTimestampUserLocal = (long)jo["limit_timestamp_ul"];
            mPurchaseCount = (int)jo["purchase_count"];
        }
        catch (System.Exception e)
        {
            CloverLog.LogException(e);
        }
    }

    protected override void OnDialogShow()
    {
        if (mShopItem == null || mUserShopMeta == null)
        {
            return;
        }

        mLbTitle.text = StringTable.Get(mShopItem.name);
        mLbNpc.text = StringTable.Get(mShopItem.desc);
        mLbNpc.ShrinkContentWithHeight(16 );

        // The balloon is 54 units wider than the text, e.g. a 300-wide label gives a 354-wide
        // balloon.
        mSpLbNpc.width = mLbNpc.width + 54;

        mSpNpcIcon.spriteName = mShopItem.promise_package.npc_img;

        //보상 UI 생성
        string slotPath = "UI/Lobby/DailyBonus/Promise/DlgPromise_Package_Item";
        var prefab = (GameObject)ResourceManager.instance.Load(slotPath);

        // One slot per special reward. Each slot is instantiated at the origin and reparented with
        // worldPositionStays false, so it keeps its prefab-local transform under mTrReward.
        // UIMakeCenter.Reposition then lays the slots out.
        foreach (var reward in mShopItem.promise_package.special_rewards)
        {
            GameObject goItem = GameObject.Instantiate(prefab, new Vector2(0, 0), Quaternion.identity) as GameObject;
            if (null != goItem)
            {
                goItem.transform.SetParent(mTrReward, false);
                var slotItem = goItem.GetComponent<DlgPromise_Package_Item>();
                slotItem.SetData(reward);
            }
        }

        mMCReward.Reposition();

        UIHelper.SetPriceUI(mLbPrice, mShopItem);

        // Buying starts enabled only when nothing has been purchased yet. RefreshRemainTime,
        // called next, disables it again if the deadline has passed.
        RefreshButtonUI((mPurchaseCount == 0 ? true : false));
        RefreshRemainTime();
    }

    /// <summary>
    /// Seconds left are the deadline minus local now, capped at sale_period_day whole days. With
    /// 86400, 3600 and 60 seconds per day, hour and minute, 93784 seconds becomes 1 day, 2 hours, 3
    /// minutes, 4 seconds and uses the day format. The day-less format is used only under one day.
    /// </summary>
    void RefreshRemainTime()
    {
        long diffTimeLocal = mLimitTimestampUserLocal - UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);

        long maxSec = (long)(Const.SECONDS_PER_DAY * mShopItem.promise_package.sale_period_day);

        if (diffTimeLocal > maxSec)
        {
            diffTimeLocal = maxSec;
        }

        if (diffTimeLocal > 0)
        {
            int day = (int)(diffTimeLocal / Const.SECONDS_PER_DAY);
            diffTimeLocal %= Const.SECONDS_PER_DAY;

            int hour = (int)(diffTimeLocal / Const.SECONDS_PER_HOUR);
            diffTimeLocal %= Const.SECONDS_PER_HOUR;

            int min = (int)(diffTimeLocal / Const.SECONDS_PER_MINUTE);
            int sec = (int)(diffTimeLocal % Const.SECONDS_PER_MINUTE);

            if (day == 0)
            {
                string format = StringTable.Get("ustr.time.left");
                mLbRemindTimer.text = string.Format(format, hour, min, sec);
            }
            else
            {
                string format = StringTable.Get("ustr.time.left.day");
                mLbRemindTimer.text = string.Format(format, day, hour, min, sec);
            }
            // Reschedules itself by name every second while time remains. The first call at zero
            // or less disables the button and stops the loop.
            Invoke("RefreshRemainTime", 1.0f);
        }
        else
        {
            RefreshButtonUI(false);
        }
    }

    /// <summary>
    /// The dark overlay is shown exactly when the button can't be touched, so both always change
    /// together.
    /// </summary>
    void RefreshButtonUI(bool isEnable = false)
    {
        mBtnBuy.isTouchEnabled = (mIsAlreadyBuy == false) ? isEnable : false;
        NGUITools.SetActive(mTrBtnDark.gameObject, (mBtnBuy.isTouchEnabled == false));
    }

    /// <summary>
    /// Restarts the blink coroutine and reschedules itself every second. Each run keeps the timer
    /// label visible for 0.7 s and hidden for 0.3 s, which fills the 1 s period.
    /// </summary>
    void StartFlickerEffect()
    {
        StopCoroutine("CoFlickerEffect");
        StartCoroutine("CoFlickerEffect");

        Invoke("StartFlickerEffect", 1.0f);
    }

    IEnumerator CoFlickerEffect()
    {
        NGUITools.SetActive(mLbRemindTimer.gameObject, true);
        yield return new WaitForSeconds(0.7f);

        NGUITools.SetActive(mLbRemindTimer.gameObject, false);
        yield return new WaitForSeconds(0.3f);

        yield break;
    }

//-----------------------------------------------------
    void OnBtnBuy()
    {
        //구매할 수 있는 시간이 지났으면 리턴.
        if (mLimitTimestampUserLocal - UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow) <= 0)
        {
            // Same deadline test as RefreshRemainTime. A press when no time is left shows a toast
            // and disables the button instead of starting a purchase.
            Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"));           
            RefreshButtonUI(false);
            return;
        }

        // The confirmation box is used only when all three hold: account platform Cmct, running on
        // iPhone, and a cash price.
        bool isGuestTryPurchase = 
            (SNSManager.LoggedInSNSType == AccountPlatformType.Cmct) 
            && (Application.platform == RuntimePlatform.IPhonePlayer) 
            && (mShopItem.price.type == PriceType.CASH);
        
        if( isGuestTryPurchase )
        {
            string msgText = StringTable.Get("str.shop.ios.guest.try.purchase.desc");
            string subMsgText = StringTable.Get("str.shop.ios.guest.try.purchase.desc.sub");
            DlgMessageBox dlg = DlgMessageBox_GuestBuy.Create(msgText, subMsgText, string.Empty)
                                                        .setOkButtonTitle(StringTable.Get("ustr.shop.ios.guest.try.purchase.btn.1"))
                                                        .setCancelButtonTitle(StringTable.Get("ustr.shop.ios.guest.try.purchase.btn.2"));
            // Positive answer: the same pending-transaction check as the non-guest path. "No":
            // sends the user to the profile for account switching. Cancel: only re-enables the
            // button.
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                {
                    LoadingPanel.Show(true);
                    // A pending store transaction blocks a new purchase and leaves the button
                    // enabled. Otherwise a purchase id is requested, and the answer arrives in
                    // OnPacketRspPurchaseId.
                    IAPManager.instance.CheckPendingTransaction(true, (bool hasPendingTransaction) =>
                    {
                        LoadingPanel.Hide();
                        if (hasPendingTransaction)
                        {
                            RefreshButtonUI(true);
                        }
                        else
                        {
                            Client.instance.RequestPurchaseId(mShopItem.uid);
                        }
                    });
                }
                else if (dlgMsg.Equals(DlgMessageBox.DlgMsgNo))
                {
                    //계정전환 버튼을 눌렀을때! 프로필팝업이라면 계정전환창을 띄워준다.
                    LobbyScene.ShowPanel = LobbyScene.PanelType.None;
                    // If the current scene is not a LobbyScene, the cast yields null and no
                    // profile is opened, but the button is still re-enabled.
                    var lobbyScene = SceneManager.Scene as LobbyScene;
                    if (lobbyScene != null)
                    {
                        lobbyScene.OnBtnUserProfileByExternal();
                    }
                    RefreshButtonUI(true);
                }
                else if (DlgMessageBox.IsCancelMsg(dlgMsg))
                {
                    RefreshButtonUI(true);
                }
            };
        }
        else
        {
            LoadingPanel.Show(true);
            IAPManager.instance.CheckPendingTransaction(true, (bool hasPendingTransaction) =>
            {
                LoadingPanel.Hide();
                if (hasPendingTransaction)
                {
                    RefreshButtonUI(true);
                }
                else
                {
                    Client.instance.RequestPurchaseId(mShopItem.uid);
                }
            });
        }
    }

    void OnBtnRetrieve()
    {
        // Opens the manager's cancel URL externally with Application.OpenURL.
        Application.OpenURL(UDWManager.instance.CancelUrl);
    }

    /// <summary>
    /// A failed response re-enables the button first, even when the dialog is inactive or the
    /// response is for another item. The rest only runs for an active dialog and this dialog's
    /// item. Success hands the server purchase id to the store purchase. The two limit errors show
    /// a box and disable buying, and any other error leaves the button enabled.
    /// </summary>
    public void OnPacketRspPurchaseId(HttpResponseCode httpCode, Result resCode, RspPurchaseId rsp)
    {
        if (!Clover.Check.IsRspOk(httpCode, resCode))
        {
            RefreshButtonUI(true);
        }

        if (this.gameObject.activeSelf == false || rsp == null)
        {
            return;
        }

        // 구매한 아이템 정보가 다른경우 무시한다
        if (mShopItem == null || (rsp.shop_item_uid != mShopItem.uid))
        {
            return;
        }

        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(rsp.shop_item_uid);

            // When the store purchase reports a result, the button is re-enabled. After a
            // successful shop purchase, mIsAlreadyBuy still keeps it disabled.
            IAPManagerDelegate.SetOnPurchaseResult = () =>
            {
                RefreshButtonUI(true);
            };

            IAPManager.instance.Purchase(shopItem, rsp.purchase_id);
        }
        else if (resCode == Result.PERSONAL_OFFER_TIME_EXCEED)
        {
            DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.time.exceed"), DlgMessageBox.MsgBoxType.Confirm);
            RefreshButtonUI(false);
        }
        else if (resCode == Result.PROMISE_PACKAGE_PURCHASE_LIMIT_EXCEED)
        {
            DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.limit.exceed"), DlgMessageBox.MsgBoxType.Confirm);
            RefreshButtonUI(false);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Ignores responses while the dialog is inactive, null responses and responses for other
    /// items. A successful purchase sets mIsAlreadyBuy and shows a reward band; a failure
    /// re-enables the button.
    /// </summary>
    public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase)
    {
        if (this.gameObject.activeSelf == false || rspPurchase == null)
        {
            return;
        }

        // 구매한 아이템 정보가 다른경우 무시한다
        if (mShopItem == null || (rspPurchase.shop_item_uid != mShopItem.uid))
        {
            return;
        }

        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            if (rspPurchase.shop_item_uid == mShopItem.uid)
            {
                mIsAlreadyBuy = true;

                MsgGiftSender giftsender = GameDataManager.instance.GetGiftSender(mShopItem.gift_sender);

                DlgMessageBand dlg = Dialog.Create<DlgMessageBand>();
                string slotPath = "UI/Lobby/DailyBonus/Promise/DlgPromise_Package_Reward";
                GameObject slot = ResourceManager.instance.Load(slotPath) as GameObject;

                // The reward prefab is instantiated under the band dialog. Its UITexture gets the
                // gift sender's icon, loaded from UI/GMIcon/<icon>.
                GameObject obj = NGUITools.AddChild(dlg.gameObject, slot);

                string texturePath = string.Format("UI/GMIcon/{0}", giftsender.icon);
                var texture = ResourceManager.instance.Load(texturePath, typeof(Texture)) as Texture;
                obj.GetComponent<UITexture>().mainTexture = texture;

                dlg.SetData(StringTable.Get(mShopItem.name), StringTable.Get("ustr.package.popup.15days.reward.obtained1"), obj);

                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
            }

            // Disables the button after success. Because mIsAlreadyBuy is now true, later
            // RefreshButtonUI(true) calls can't turn it back on.
            RefreshButtonUI(false);
        }
        else
        {
            RefreshButtonUI(true);
        }
    }
}
