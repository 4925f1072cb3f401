/*
 * A list row for one clan festival gift, showing the gift's icon, the sender's level and the
 * sender's name. SetData stores the values and redraws the row at once. Pressing the receive
 * button first passes the stored id to the owner's delegate, then asks the server to open that
 * gift.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;


public class DlgGachaShop_ClanFestival_GiftItem : MonoBehaviour
{
    UISprite mSpGift;
    UILabel mLblLevel;
    UILabel mLblName;

    ulong mID;
    uint mGiftUID;
    uint mUserLevel;
    string mUserName = string.Empty;

    public delegate void OnOpenGiftItem(ulong id);
    /// <summary>
    /// The owner assigns this before the row can be used; OnBtnReceive calls it without a null
    /// check.
    /// </summary>
    public OnOpenGiftItem mDeleOpenGiftItem;

    private void Awake()
    {
        Transform _trThis = transform;
        mSpGift = _trThis.Find("SpReward").GetComponent<UISprite>();
        mLblLevel = _trThis.Find("Level").GetComponent<UILabel>();
        mLblName = _trThis.Find("Name").GetComponent<UILabel>();

        this.SetBtnHandler("BtnReceive", "OnBtnReceive");
    }

    void Refresh()
    {
        if (mSpGift != null)
        {
            // The icon comes from the item table entry for mGiftUID, so the uid must exist in the
            // game data or this lookup fails.
            mSpGift.spriteName = GameDataManager.instance.GetItem(mGiftUID).icon;
        }

        if (mLblLevel != null)
        {
            mLblLevel.text = string.Format("Lv. {0}", mUserLevel.ToString());
        }

        if (mLblName != null)
        {
            mLblName.text = mUserName;
        }
    }

    public void SetData(ulong id, uint giftUID, uint userLevel, string userName)
    {
        mID = id;
        mGiftUID = giftUID;
        mUserLevel = userLevel;
        mUserName = userName;

        Refresh();
    }

    /// <summary>
    /// The delegate runs before the server request, so the owner learns which gift is opening
    /// before any response arrives.
    /// </summary>
    void OnBtnReceive()
    {
        mDeleOpenGiftItem(mID);
        Client.instance.RequestOpenClanFestivalGift(mID);
    }

}
