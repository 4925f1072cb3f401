/*
 * Displays one costume cell in the costume shop and handles its tap. SetData stores the costume,
 * checks whether the user owns it and whether it is on sale now, then Refresh sets the lock,
 * can-buy mark, badge and name colour from those results. A tap asks the owner's SetOnBtnSelect
 * callback first and highlights the cell only if it returns true. The default callback returns
 * false. IsValidBuyPeriod is static so the lobby tag uses the same sale rule.
 */
using UnityEngine;
using Protocol;

// CashShop 페이지의 상점 목록의 개별 아이템에 대한 표시 및 버튼 처리를 담당
public class FSCostumShop_Item : MonoBehaviour
{
    MsgMonsterCostume mMsgMonsterCostume;
    int mIndex = -1;

    UILabel mLbTxtName;
    Transform mTrLock;
    Transform mTrSelect;
    Transform mTrBadge;
    UISprite mSpBadge;
    UILabel mTxtBadge;
    Transform mTrCanBuy;

    bool mIsSelect;    
    bool mIsHaveCostume;
    bool mIsValidBuyPeriod;

    public int Index {
        get { return mIndex; }
    }

    void Awake()
    {
        mLbTxtName = transform.Find("TxtName").GetComponent<UILabel>();
        mTrLock = transform.Find("Lock");
        mTrSelect = transform.Find("Select");        
        mTrBadge = transform.Find("Badge");
        mSpBadge = mTrBadge.Find("Img").GetComponent<UISprite>();
        mTxtBadge = mTrBadge.Find("Txt").GetComponent<UILabel>();        
        mTrCanBuy = transform.Find("CanBuy");
    }

    void Start()
    {        
        // 버튼 연결
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    /// <summary>
    /// 아이템 데이타 세팅-canbuy, badge 처리-label처리
    /// </summary>
    /// <param name="index">현재 페이지 인덱스</param>
    /// <param name="costume"></param>    
    public void SetData(int index, MsgMonsterCostume costume)
    {
        this.mIndex = index;
        this.mMsgMonsterCostume = costume;

        // Owned means the user data has a costume entry for this UID.
        this.mIsHaveCostume = !(TelnezoRpg.UserDataManager.instance.GetUserMonsterCostume(costume.uid) == null);
        this.mIsSelect = false;
        this.mIsValidBuyPeriod = IsValidBuyPeriod(this.mMsgMonsterCostume);

        Refresh();
    }

    void Refresh()
    {
        ///////
        // select
        NGUITools.SetActive(mTrSelect.gameObject, false);

        ///////
        // lock
        NGUITools.SetActive(mTrLock.gameObject, !mIsHaveCostume);

        ///////
        // can buy
        NGUITools.SetActive(mTrCanBuy.gameObject, mIsValidBuyPeriod && !mIsHaveCostume && !(TelnezoRpg.UserDataManager.instance.User.CostumeTicket < mMsgMonsterCostume.price.price));

        ///////
        // badge
        NGUITools.SetActive(mTrBadge.gameObject, false);
        // TYPE_1 shows no badge. Other marks show one only for unowned costumes on sale.
        if (mIsValidBuyPeriod && (mMsgMonsterCostume.mark != MsgShopItem.MarkType.TYPE_1) && !mIsHaveCostume)
        {
            NGUITools.SetActive(mTrBadge.gameObject, true);

            mTxtBadge.text = StringHelper.GetShopItemMarkTypeString(mMsgMonsterCostume.mark);
            mSpBadge.spriteName = StringHelper.GetShopItemMarkTypeSpriteName(mMsgMonsterCostume.mark);
        }

        ///////
        // name
        mLbTxtName.text = TelnezoRpg.StringTable.Get(mMsgMonsterCostume.costume_name);
        // The name colour follows the lock, so owned and unowned costumes differ.
        if (mTrLock.gameObject.activeSelf)
        {
            mLbTxtName.color = ColorHelper._28;
        }
        else
        {
            mLbTxtName.color = ColorHelper._3;
        }        
    }

    // 하이라이트. (버튼 이벤트)
    public void OnBtnClick()
    {
        if (!this.SetOnBtnSelect(this, mMsgMonsterCostume))
        {
            return;
        }

        SetSelect(true);
    }

    public void SetSelect(bool isSelect)
    {
        NGUITools.SetActive(this.mTrSelect.gameObject, isSelect);
    }

    public delegate bool OnDeleBtnSelect(FSCostumShop_Item selectedItem, MsgMonsterCostume costume);
    public OnDeleBtnSelect SetOnBtnSelect = delegate (FSCostumShop_Item selectedItem, MsgMonsterCostume costumeBundle)
    {
        return false;
    };

    public static bool IsValidBuyPeriod(MsgMonsterCostume msgMonsterCostume)
    {
        // By default a costume is on sale once its release time has passed, compared against
        // GameTime.ServerNow.
        var isValidPeriod = msgMonsterCostume.release_date <= (ulong)GameTime.ServerNow;

        if (msgMonsterCostume.mark == MsgShopItem.MarkType.TYPE_7 /*7: E-period*/
            || msgMonsterCostume.mark == MsgShopItem.MarkType.TYPE_3 /*3: E-Only (구매하면 E-only)*/)
        {
            isValidPeriod = false;
            // For TYPE_7 and TYPE_3 the release rule is replaced by the event window, inclusive at
            // both ends, compared against GameTime.ServerUtcNow.
            if (msgMonsterCostume.event_start_date <= (ulong)GameTime.ServerUtcNow && (ulong)GameTime.ServerUtcNow <= msgMonsterCostume.event_end_date)
            {
                isValidPeriod = true;
            }
        }

        return isValidPeriod;        
    }
}
