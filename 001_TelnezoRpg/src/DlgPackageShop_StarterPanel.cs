/*
 * Fills a starter-package shop panel with one main reward, three bonus rewards, their textures,
 * scales, texts and the price, and forwards purchase clicks. Awake caches the labels and texture
 * transforms, including the inherited mLblBuy, mSpType and mLblPrice. Start binds the buy button
 * and then calls RefreshContents, which reads everything from mCateItem. strIcons holds four
 * texture names. iconSize holds "x,y" scale strings, optionally extended to "x,y,px,py" with a
 * position. strUids holds string-table keys in a fixed layout. OnBtnBuy refuses a package that is
 * no longer Unpurchased and otherwise passes mCateItem to the OnBtnBuyItem callback.
 */
using UnityEngine;

using Protocol;
using TelnezoRpg;

public class DlgPackageShop_StarterPanel : DlgPackageShop_BasePanel
{
    Transform trUpper;
    Transform trReward;
    Transform trBonuses;

    Transform mTexMain;
    /// <summary>
    /// Three bonus slots, and every bonus array and loop here assumes exactly three.
    /// </summary>
    Transform[] mTexBonuses = new Transform[3];

    UILabel mLblUpperTxt;

    UILabel mLblMainRewardReward;
    UILabel mLblMainRewardDesc;
    UILabel[] mLblBonusRewardReward = new UILabel[3];
    UILabel[] mLblBonusRewardDesc = new UILabel[3];

    UILabel mLblItemDesc;
    UILabel mLblShopBarDesc;

    protected override void Awake()
    {
        base.Awake();

        trUpper = transform.Find("Upper");
        trReward = transform.Find("Middle/Reward");
        trBonuses = transform.Find("Middle/Bonuses");

        mTexMain = trReward.Find("ImgReward/Main");
        mTexBonuses[0] = trBonuses.Find("Bonus-1/ImgBonus/Img");
        mTexBonuses[1] = trBonuses.Find("Bonus-2/ImgBonus/Img");
        mTexBonuses[2] = trBonuses.Find("Bonus-3/ImgBonus/Img");

        mLblUpperTxt = trUpper.Find("Txt").GetComponent<UILabel>();

        mLblMainRewardReward = trReward.Find("Desc/goods").GetComponent<UILabel>();
        mLblMainRewardDesc = trReward.Find("Desc/desc").GetComponent<UILabel>();

        mLblBonusRewardReward[0] = trBonuses.Find("Bonus-1/Desc/goods").GetComponent<UILabel>();
        mLblBonusRewardDesc[0] = trBonuses.Find("Bonus-1/Desc/numbers").GetComponent<UILabel>();
        mLblBonusRewardReward[1] = trBonuses.Find("Bonus-2/Desc/goods").GetComponent<UILabel>();
        mLblBonusRewardDesc[1] = trBonuses.Find("Bonus-2/Desc/numbers").GetComponent<UILabel>();
        mLblBonusRewardReward[2] = trBonuses.Find("Bonus-3/Desc/goods").GetComponent<UILabel>();
        mLblBonusRewardDesc[2] = trBonuses.Find("Bonus-3/Desc/numbers").GetComponent<UILabel>();

        mLblShopBarDesc = transform.Find("Middle/ShopBar/Desc/Txt").GetComponent<UILabel>();
        mLblBuy = transform.Find("Middle/ShopBar/BtnBuy/Txt").GetComponent<UILabel>();
        mSpType = transform.Find("Middle/ShopBar/BtnBuy/SpType").GetComponent<UISprite>(); 
        mLblPrice = transform.Find("Middle/ShopBar/BtnBuy/Price").GetComponent<UILabel>();
    }

    protected override void Start()
    {
        base.Start();
        this.SetBtnHandler("Middle/ShopBar/BtnBuy", "OnBtnBuy");

        RefreshContents();
    }

    public override void RefreshContents(bool bRefresh = false)
    {
        var trBanner = trUpper.Find("Banner");
        // The banner takes its texture straight from mCateItem, while the reward textures are
        // loaded by name from UI/Shop.
        trBanner.GetComponent<UITexture>().mainTexture = mCateItem.descTex as Texture;
        // strIcons[0] is the main reward and strIcons[1] to [3] are the three bonuses, each loaded
        // as UI/Shop/<name>.
        mTexMain.GetComponent<UITexture>().mainTexture = ResourceManager.instance.Load("UI/Shop/" + mCateItem.strIcons[0], typeof(Texture)) as Texture;
        mTexBonuses[0].GetComponent<UITexture>().mainTexture = ResourceManager.instance.Load("UI/Shop/" + mCateItem.strIcons[1], typeof(Texture)) as Texture;
        mTexBonuses[1].GetComponent<UITexture>().mainTexture = ResourceManager.instance.Load("UI/Shop/" + mCateItem.strIcons[2], typeof(Texture)) as Texture;
        mTexBonuses[2].GetComponent<UITexture>().mainTexture = ResourceManager.instance.Load("UI/Shop/" + mCateItem.strIcons[3], typeof(Texture)) as Texture;

        mTexMain.TransformVector( 
            float.Parse(mCateItem.iconSize[0].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
            float.Parse(mCateItem.iconSize[0].Split(',')[1], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
            1.0f );

        // iconSize[0] is "x,y" parsed with the invariant culture, so '.' is the decimal point;
        // "1.2,0.8" scales the main texture to (1.2, 0.8, 1).
        mTexMain.GetComponent<UITexture>().gameObject.transform.localScale = new Vector3(
            float.Parse(mCateItem.iconSize[0].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
            float.Parse(mCateItem.iconSize[0].Split(',')[1], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
            1.0f );

        // Entry j scales bonus slot j-1, so iconSize may hold at most four entries to stay inside
        // the three-slot array.
        for ( int j = 1; j < mCateItem.iconSize.Length; ++j )
        {
            mTexBonuses[j - 1].GetComponent<UITexture>().gameObject.transform.localScale = new Vector3(
                float.Parse(mCateItem.iconSize[j].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(mCateItem.iconSize[j].Split(',')[1], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                1.0f );

            // A bonus entry with four or more fields also sets the slot's local position from
            // fields 2 and 3; "1,1,-20,15" gives scale (1,1,1) and position (-20,15,0).
            if ( mCateItem.iconSize[j].Split (',').Length >= 4 )
            {
                mTexBonuses[j - 1].GetComponent<UITexture>().gameObject.transform.localPosition = new Vector3(
                   float.Parse(mCateItem.iconSize[j].Split(',')[2], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                   float.Parse(mCateItem.iconSize[j].Split(',')[3], System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                   0.0f);
            }
        }

        // strUids layout: 0 and 1 are the main reward text, 2i and 2i+1 are bonus i (indices 2 to
        // 7), 9 is the shop-bar text and 10 is the upper text.
        mLblMainRewardReward.text = StringTable.Get(mCateItem.strUids[0]);
        mLblMainRewardDesc.text = StringTable.Get(mCateItem.strUids[1]);

        for (int i = 1; i <= mTexBonuses.Length; ++i)
        {
            mLblBonusRewardReward[i - 1].text = StringTable.Get(mCateItem.strUids[2 * i]);
            mLblBonusRewardDesc[i - 1].text = StringTable.Get(mCateItem.strUids[2 * i + 1]);
        }   

        mLblShopBarDesc.text = StringTable.Get(mCateItem.strUids[9]);
        mLblUpperTxt.text = StringTable.Get (mCateItem.strUids[10]);
        UIHelper.SetPriceUI(mLblPrice, mCateItem.item);
    }

    private void OnBtnBuy()
    {
        
        // Buying is allowed only while the package is Unpurchased, and any other state shows a
        // limit toast and stops.
        if (UserDataManager.instance.GetUserPackageItemByItemUid(mCateItem.item.uid).package_item_state != PackageItemState.Unpurchased)
        {
            Toast.Show(StringTable.Get("str.package.shop.purchase.limit.exceed"), Toast.ToastTimeType.Normal);
            return;
        }

        // The purchase itself is left to the OnBtnBuyItem subscriber, and with no subscriber the
        // click does nothing.
        if (null != OnBtnBuyItem)
            OnBtnBuyItem(mCateItem);
    }
}
