/*
 * Shows one ship cell: its icon, localized name, selection highlight, dimmed state and remaining
 * ownership time. Clicks go to SetOnBtnClick, which the panel assigns. SetData looks up the shop
 * item and redraws only if it is found. The remaining-time label then reschedules itself once per
 * second through Invoke.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;


public class DlgShip_SelectPanelItem : MonoBehaviour
{
    private UITexture mTexShip;
    private TweenPosition mTpShip;
    private UILabel mLblShipName;
    private UISprite mSprSelect;
    private UISprite mSprDark;
    private Transform mTrRemainTime;
    private UISprite mSprRemainTime;
    private UILabel mLblRemainTime;

    private MsgShopItem mShopItem;

    public delegate void OnDeleBtnClick();
    /// <summary>
    /// Starts as a no-op, so a click before the panel assigns a handler does nothing.
    /// </summary>
    public OnDeleBtnClick SetOnBtnClick = () => { };

    public MsgShopItem ShopItem
    {
        get { return mShopItem; }
    }

    void Awake()
    {
        mTexShip = transform.Find("ShipIcon").GetComponent<UITexture>();
        mTpShip = transform.Find("ShipIcon").GetComponent<TweenPosition>();
        mLblShipName = transform.Find("Title/TxtName").GetComponent<UILabel>();
        mSprSelect = transform.Find("Select").GetComponent<UISprite>();
        mSprDark = transform.Find("Dark").GetComponent<UISprite>();
        mTrRemainTime = transform.Find("RemainTime");
        mSprRemainTime = transform.Find("RemainTime").GetComponent<UISprite>();
        mLblRemainTime = transform.Find("RemainTime/Txt").GetComponent<UILabel>();
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    /// <summary>
    /// An unknown uid leaves mShopItem null and the previous display unchanged.
    /// </summary>
    public void SetData(uint shopItemUid)
    {
        mShopItem = GameDataManager.instance.GetShopItem(shopItemUid);
        if (mShopItem == null)
        {
            return;
        }

        Refresh();
    }

    public void Select(bool b)
    {
        NGUITools.SetActive(mSprSelect.gameObject, b);
    }

    private void Refresh()
    {
        UpdateShipIcon();
        UpdateShipName();
        UpdateActive();
        // Cancels a pending update before restarting, so rebinding a cell never leaves two
        // once-per-second chains running.
        CancelInvoke("UpdateRemainTime");
        UpdateRemainTime();
    }

    private void UpdateShipIcon()
    {
        string path = StringHelper.GetShipIconPath(mShopItem.uid) + "_s";
        mTexShip.mainTexture = ResourceManager.instance.Load(path) as Texture;
    }

    private void UpdateShipName()
    {
        mLblShipName.text = StringTable.Get(mShopItem.name);
    }

    /// <summary>
    /// Same usable rule as the panel: usable ships keep their position tween enabled, and unusable
    /// ones show the Dark overlay.
    /// </summary>
    private void UpdateActive()
    {
        MsgUserShip userShip = UserDataManager.instance.GetUserShipByShopUid(mShopItem.uid);
        bool isActive = (userShip != null && !UserDataManager.instance.IsExpiredShip(userShip)) || (GameDataManager.instance.GetUserShipTypeByUid(mShopItem.uid) == ShipLobbyType.DEFAULT);

        mTpShip.enabled = isActive;
        NGUITools.SetActive(mSprDark.gameObject, !isActive);
    }

    /// <summary>
    /// Hides the time box for unowned ships and returns before rescheduling, which ends the chain.
    /// </summary>
    private void UpdateRemainTime()
    {
        MsgUserShip userShip = UserDataManager.instance.GetUserShipByShopUid(mShopItem.uid);

        bool isActive = userShip != null;
        NGUITools.SetActive(mTrRemainTime.gameObject, isActive);
        if (!isActive)
        {
            return;
        }
        // An expire_date of 0 means no expiry and shows a fixed string instead of a countdown.
        bool isInfinite = userShip.expire_date == 0;
        string remainDateString;

        long exireDay = 0;
        if (isInfinite)
        {
            remainDateString = StringTable.Get("str.shop.package.airship.reward.9");
        }
        else
        {
            // Example: expire_date 1000 and server time 400 give 600 left, which uses the first
            // sprite and color; 0 or less uses the second pair.
            exireDay = (long)userShip.expire_date - GameTime.ServerUtcNow;
            remainDateString = StringHelper.GetRemainTimeString(exireDay);
        }

        if (isInfinite || exireDay > 0)
        {
            mSprRemainTime.spriteName = "panel_213";
            mLblRemainTime.color = ColorHelper._11;
        }
        else
        {
            mSprRemainTime.spriteName = "panel_313";
            mLblRemainTime.color = ColorHelper._9;
        }
        mLblRemainTime.text = remainDateString;

        // Keeps running once a second while the ship is owned, even after it has expired.
        Invoke("UpdateRemainTime", 1.0f);
    }

    private void OnBtnClick()
    {
        SetOnBtnClick();
    }
}
