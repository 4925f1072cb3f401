/*
 * Shows a promotional banner for one shop offer. The offer is picked by walking an
 * inspector-editable list of filters and taking the first offer that any filter accepts. Start
 * waits until the user is loaded; then Refresh runs SetPackageInfo and either hides the banner or
 * draws its icon and title. Filters search by item type or by a bit set of categories, then narrow
 * by etc text, by uid, or by close date and purchase limit, reading purchase counts from the
 * user's shop meta JSON. A click opens a dialog for the offer's category or reports the category
 * through OnBtnClicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Clover;
using Protocol;

using TelnezoRpg;

using Newtonsoft.Json.Linq;

public class ShopPackageNotice : MonoBehaviour
{
    private enum ShopType
    {
        None = 0,
        NormalShop,
        SpecialPackage,
        ShopUserShip
    }

    [Serializable]
    public class ShopFilter
    {
        /// <summary>
        /// Used only when useItemType is false; bit j selects the category whose value is j + 1.
        /// </summary>
        public uint cateFlag;
        /// <summary>
        /// When true, the filter searches by itemType and whereType, and cateFlag is ignored.
        /// </summary>
        public bool useItemType = true;
        public MsgShopItem.WhereType whereType = MsgShopItem.WhereType.SHOP_PACKAGE;
        public MsgShopItem.ItemType itemType = MsgShopItem.ItemType.SHOP_PACKAGE;
        /// <summary>
        /// Set only itemEtc to match on the offer's etc field, or only itemUid to match one uid. If
        /// both are empty or both are set, the close date and purchase limit rules apply instead.
        /// </summary>
        public string itemEtc = string.Empty;
        public string itemUid = string.Empty;
        public string itemIcon = string.Empty;
        public bool useCloseDate = true; // 뽑기에는 미적용
    }

    protected UILabel mLblTitle;
    protected UITexture mTexBg;
    private ShopType mSelectedShopType = ShopType.None;

    private string mIconName = string.Empty;

    protected MsgShopItem mShopItem;
    /// <summary>The offer's package type: the ship type of an air ship on offer, else 0.</summary>
    protected int mPackageType
    {
        get { return mShopItem == null ? 0 : (int)GameDataManager.instance.GetUserShipTypeByUid(mShopItem.uid, false); }
    }
    /// <summary>
    /// Defaults to a no-op, so the category callback can be invoked before any listener is
    /// attached.
    /// </summary>
    public OnDeleClicked OnBtnClicked = (clickedCate) => { };
    /// <summary>
    /// Order matters: the first filter that yields any offer decides the banner, and the filters
    /// after it are not checked.
    /// </summary>
    public List<ShopFilter> mFilterList = new List<ShopFilter>();

    public delegate void OnDeleClicked(MsgShopItem.CategoryType clickedCate);

    private void Awake()
    {
        var root = transform;
        mLblTitle = root.Find("Title").GetComponent<UILabel>();
        mTexBg = root.Find("Bg").GetComponent<UITexture>();
    }

    // Use this for initialization
    private void Start()
    {
        StartCoroutine(WaitAndRefresh());
        // 버튼 이밴트 설정
        this.SetBtnHandler("BtnClose", "OnBtnClose");
        this.SetBtnHandlerForSelf("OnBtnShop");
    }

    // 유저가 로그인하기 전에 Start 가 호출되면 Refresh 하지 않기 때문에 기다리고 Refresh 한다.
    private IEnumerator WaitAndRefresh()
    {
        // Polls once per frame until the user data exists, then refreshes a single time.
        while (UserDataManager.instance.User == null)
            yield return null;

        Refresh();
    }

    protected void Refresh()
    {
        SetPackageInfo();

        LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
        // In the lobby, the banner stays hidden once ShowPackageBanner is false, which OnBtnClose
        // sets; outside the lobby, only a missing offer hides it.
        if (mShopItem == null
            || (lobbyScene != null && UserDataManager.instance.ShowPackageBanner == false))
        {
            Hide();
            return;
        }

        UpdateIcon();
        UpdateTitle();
    }

    protected void SetPackageInfo()
    {
        // Cleared first so that, when no filter matches, Refresh sees null and hides the banner.
        mShopItem = null;
        for (int i = 0; i < mFilterList.Count; ++i)
        {
            bool isFound = false;
            // Created fresh for each filter, so offers found under an earlier filter never carry
            // over to a later one.
            List<MsgShopItem> shopItemList = new List<MsgShopItem>();

            if (mFilterList[i].useItemType == false)
            {
                // 카테고리가 2개 이상인 경우가 있어 shopItemList에 모두 담아 줘야한다.
                var enumLength = Enum.GetNames(typeof(MsgShopItem.CategoryType)).Length;
                // Tests as many bit positions as the category enum has names, and pools the offers
                // from every set bit into one list.
                for (int j = 0; j < enumLength; ++j)
                {
                    // For example, a cateFlag of 5 sets bits 0 and 2, so the categories with
                    // values 1 and 3 are both searched.
                    int flag = (1 << j);
                    if ((mFilterList[i].cateFlag & flag) != 0)
                    {
                        MsgShopItem.CategoryType category = (MsgShopItem.CategoryType)(j + 1);
                        MsgShopItem.WhereType whereType = mFilterList[i].whereType;
                        // Bit 12 (category value 13) searches with the
                        // SHOP_FEVERTIME_SUPPORT_SET_ITEM where type instead of the filter's own
                        // where type.
                        if (j == 12)
                            whereType = MsgShopItem.WhereType.SHOP_FEVERTIME_SUPPORT_SET_ITEM;

                        var uidList = GameDataManager.instance.GetShopItemByCategoryType(category, whereType);
                        foreach (uint uid in uidList)
                        {
                            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(uid);
                            if (shopItem == null) continue;

                            // The break after a match ends only the scan of this category, so
                            // other set bits can still add their own matching offers.
                            if (string.IsNullOrEmpty(mFilterList[i].itemEtc) == false && string.IsNullOrEmpty(mFilterList[i].itemUid) == true)
                            {
                                if (shopItem.etc == mFilterList[i].itemEtc)
                                {
                                    shopItemList.Add(shopItem);
                                    break;
                                }
                            }
                            else if (string.IsNullOrEmpty(mFilterList[i].itemEtc) == true && string.IsNullOrEmpty(mFilterList[i].itemUid) == false)
                            {
                                if (shopItem.uid == GameDataManager.instance.GetUidByString(mFilterList[i].itemUid))
                                {
                                    shopItemList.Add(shopItem);
                                    break;
                                }
                            }
                            else
                            {
                                // 팝업에서 상품 판매기간이 적용
                                if (mFilterList[i].useCloseDate == false || shopItem.close_date > 0)
                                {
                                    // Reached only when useCloseDate is off or close_date is above
                                    // 0, so with the default setting an offer whose close_date is
                                    // 0 is skipped.
                                    var purchaseCondition = shopItem.purchase_condition;
                                    if (purchaseCondition != null && purchaseCondition.rule == MsgShopPurchaseCond.RuleType.PURCHASE_LIMIT_COUNT)
                                    {
                                        int pucrhasedCount = (int)GetPurchasedCount(shopItem);
                                        // A limited offer is kept only while purchases remain:
                                        // with a limit_count of 3, two purchases keep it and three
                                        // drop it, and a limit_count of 0 always drops it.
                                        if (shopItem.limit_count > 0 && pucrhasedCount < shopItem.limit_count)
                                        {
                                            shopItemList.Add(shopItem);
                                        }
                                    }
                                    else
                                    {
                                        shopItemList.Add(shopItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The item type search applies the same etc, uid and close date rules as the
                // category search, but over a single list.
                var uidList = GameDataManager.instance.GetShopItemByItemType(mFilterList[i].itemType, mFilterList[i].whereType);
                foreach (uint uid in uidList)
                {
                    MsgShopItem shopItem = GameDataManager.instance.GetShopItem(uid);
                    if (shopItem == null) continue;

                    if (string.IsNullOrEmpty(mFilterList[i].itemEtc) == false && string.IsNullOrEmpty(mFilterList[i].itemUid) == true)
                    {
                        if (shopItem.etc == mFilterList[i].itemEtc)
                        {
                            shopItemList.Add(shopItem);
                            break;
                        }
                    }
                    else if (string.IsNullOrEmpty(mFilterList[i].itemEtc) == true && string.IsNullOrEmpty(mFilterList[i].itemUid) == false)
                    {
                        if (shopItem.uid == GameDataManager.instance.GetUidByString(mFilterList[i].itemUid))
                        {
                            // 불꽃세트 무기(Item_Uid가 존재하지 않음)에 대한 예외처리 - meta정보로 여부 체크
                            if (mFilterList[i].itemType == MsgShopItem.ItemType.MATERIA_TYPE_SET_ITEM_FIREWORK)
                            {
                                // The firework set is kept only if its shop meta shows no purchase
                                // and a limit timestamp still later than the user's local time,
                                // which is derived from server UTC.
                                MsgUserShopMeta shopMeta = UserDataManager.instance.GetUserShopMetaByItemUid(shopItem.uid);
                                if (shopMeta != null)
                                {
                                    try
                                    {
                                        JObject json = JObject.Parse(shopMeta.meta);
                                        long limitTime = (long)json["limit_timestamp_ul"];
                                        int purchaseCount = (int)json["purchase_count"];

                                        var diffTime = limitTime - UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
                                        if (diffTime > 0 && purchaseCount == 0)
                                        {
                                            shopItemList.Add(shopItem);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // A missing meta field or malformed meta JSON is logged,
                                        // and the offer is left out.
                                        CloverLog.LogException(ex);
                                    }
                                }
                            }
                            else
                            {
                                shopItemList.Add(shopItem);
                            }
                            // Once the uid matches, the scan ends whether or not the offer was
                            // added.
                            break;
                        }
                    }
                    else
                    {
                        // 팝업에서 상품 판매기간이 적용
                        if (mFilterList[i].useCloseDate == false || shopItem.close_date > 0)
                        {
                            var purchaseCondition = shopItem.purchase_condition;
                            if (purchaseCondition != null && purchaseCondition.rule == MsgShopPurchaseCond.RuleType.PURCHASE_LIMIT_COUNT)
                            {
                                int pucrhasedCount = (int)GetPurchasedCount(shopItem);
                                if (shopItem.limit_count > 0 && pucrhasedCount < shopItem.limit_count)
                                {
                                    shopItemList.Add(shopItem);
                                }
                            }
                            else
                            {
                                shopItemList.Add(shopItem);
                            }
                        }
                    }
                }
            }

            // Sorts by close_date in ascending order, so the offer that closes soonest is taken.
            // With useCloseDate off, offers with close_date 0 sort ahead of offers with a date.
            shopItemList.Sort(delegate(MsgShopItem lhs, MsgShopItem rhs)
            {
                if (lhs != null && rhs != null)
                {
                    if (lhs.close_date < rhs.close_date) return -1;
                    else if (lhs.close_date > rhs.close_date) return 1;
                }
                return 0;
            });

            if (shopItemList.Count > 0)
            {
                mShopItem = shopItemList[0];
                isFound = true;
            }

            if (isFound && mShopItem != null)
            {
                // The filter's itemIcon, when set, overrides the offer's own icon name.
                if (string.IsNullOrEmpty(mFilterList[i].itemIcon))
                {
                    mIconName = mShopItem.icon;
                }
                else
                {
                    mIconName = mFilterList[i].itemIcon;
                }

                // 상품을 찾았으므로 완료
                break;
            }
        }
    }

    protected void UpdateTitle()
    {
        if (mLblTitle != null && mShopItem != null)
        {
            // The offer's name field is used as a string table key, not shown as is.
            mLblTitle.text = StringTable.Get(mShopItem.name);
        }
    }

    protected void UpdateIcon()
    {
        if (mTexBg != null && mShopItem != null)
        {
            var path = string.Empty;
            if (mShopItem.category == MsgShopItem.CategoryType.PACKAGE)
            {
                path = StringHelper.GetPackageIconByName(mIconName);
            }
            else
            {
                // NOTE : 이벤트 프로모션 아이콘이라 현재는 전부 다 같은 내용이지만, 만약 상이해질 경우에 대비해서 switch로 구현.
                switch (mShopItem.item_type)
                {
                    default: path = StringHelper.GetPackageIconByName(mIconName); break;
                }
            }

            // If the load gives back something other than a Texture, the as cast yields null and
            // the background texture is cleared.
            mTexBg.mainTexture = ResourceManager.instance.Load(path, typeof(Texture)) as Texture;
        }
    }

    private long GetPurchasedCount(MsgShopItem shopItem)
    {
        long purchasedCount = 0;
        try
        {
            // Returns 0 when there is no meta entry, or when parsing the meta or reading
            // purchase_count throws; the exception is logged.
            var shopMeta = UserDataManager.instance.GetUserShopMetaByItemUid(shopItem.uid);

            if (shopMeta != null)
            {
                JObject json = JObject.Parse(shopMeta.meta);
                purchasedCount = (long)json["purchase_count"];
            }
        }
        catch (System.Exception ex)
        {
            CloverLog.LogException(ex);
        }
        return purchasedCount;
    }

	/// <summary>
	/// Showing the banner reruns the offer selection, so Refresh may hide the banner again right
	/// away.
	/// </summary>
	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
        Refresh();
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

    /// <summary>
    /// Lets other code rerun the offer selection and redraw without changing whether the banner is
    /// active.
    /// </summary>
    public void ForceRefresh()
    {
        Refresh();
    }

    protected void OnBtnClose()
    {
        LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
        if (lobbyScene != null)
        {
            // Inside the lobby, the flag keeps every later Refresh hidden as well; elsewhere,
            // closing only hides the banner until it is shown or refreshed again.
            UserDataManager.instance.ShowPackageBanner = false;
        }
        Hide();
    }

    protected void OnBtnShop()
    {
        // 시간이 지났는지 체크
        if (mShopItem == null || GameDataManager.instance.IsShopItemOpened(mShopItem, 0) == false)
        {
            // 팝업 시보이기
            Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"), Toast.ToastTimeType.Normal);
            // Rerunning the selection drops the expired offer and may pick another one or hide the
            // banner.
            this.Refresh();
            return;
        }

        // 팝업 종류에 따라서 다른 팝업 오픈
        if (mShopItem.category == MsgShopItem.CategoryType.PACKAGE)
        {
            if (mShopItem.item_type == MsgShopItem.ItemType.MATERIA_TYPE_SET_ITEM_FIREWORK)
            {
                // The firework set opens its own package dialog; any other package opens the
                // package shop with this offer preselected.
                var dlgPackage = Dialog.Create<DlgPromise_Package>();
                dlgPackage.SetData(mShopItem.uid);
                // Both package dialogs refresh the lobby's gift and friend badges when they send a
                // dialog message, and only while the current scene is the lobby.
                dlgPackage.SetOnDialogMsg = delegate(string dlgMsg)
                {
                    LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
                    if (lobbyScene != null)
                    {
                        lobbyScene.RefreshBadges(LobbyScene.BadgeRefresh.GiftFriendNotify);
                    }
                };
            }
            else
            {
                var dlgPackageShop = Dialog.Create<DlgPackageShop>();
                if (dlgPackageShop != null)
                {
                    dlgPackageShop.ReserveSelect(mShopItem);
                    dlgPackageShop.SetOnDialogMsg = delegate (string dlgMsg)
                    {
                        LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
                        if (lobbyScene != null)
                        {
                            lobbyScene.RefreshBadges(LobbyScene.BadgeRefresh.GiftFriendNotify);
                        }
                    };
                }
            }
        }
        else if (mShopItem.category == MsgShopItem.CategoryType.MATERIA_SET_ITEM)
        {
            if (mShopItem.item_type == MsgShopItem.ItemType.MATERIA_TYPE_MODULE_UPGRADE)
            {
                // Only the module upgrade item type opens the instant shop; other item types in
                // this category do nothing on click.
                var dlgInstant = DlgInstantShop.Create(MsgShopItem.ItemType.MATERIA_TYPE_MODULE_UPGRADE, MsgShopItem.WhereType.SHOP_MATERIA);
                if (dlgInstant != null)
                {
                    dlgInstant.SetTitle(StringTable.Get(StringTable.ID.USTR_LOBBY));
                    dlgInstant.SetDesc(StringTable.Get(StringTable.ID.USTR_DLG_SHOP_INSTANT_DESC));
                    dlgInstant.SetShopType(IngameShopType.LOBBY);
                }
            }
        }
        else if (mShopItem.category == MsgShopItem.CategoryType.GEM
            || mShopItem.category == MsgShopItem.CategoryType.EVENT
            || mShopItem.category == MsgShopItem.CategoryType.USER_SHIP
            || mShopItem.category == MsgShopItem.CategoryType.GOLD
            || mShopItem.category == MsgShopItem.CategoryType.SPECIAL)
        {
            // These categories are passed to the owner through OnBtnClicked, while categories not
            // listed here do nothing on click.
            if (OnBtnClicked != null)
            {
                OnBtnClicked(mShopItem.category);
            }
        }
    }
}
