/*
 * Fills a package-shop panel for one monster package. Awake caches every label, sprite and monster
 * slot by fixed child paths. RefreshContents then fills them from the current shop item
 * (mCateItem) in a fixed order: main reward and add-ons, purchase-count gauge, threshold bonuses,
 * and buy button. After each refresh, the buy button state and the remaining sale time are
 * re-evaluated once per second through InvokeRepeating, and ResetData cancels both repeats.
 * Purchasability comes from the item's open and close dates and the user's package record, and a
 * buy click is passed to the inherited OnBtnBuyItem callback.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgPackageShop_MonsterPanel : DlgPackageShop_BasePanel
{
	/// <summary>
	/// Number of add-on slots in the upper area; optional_reward must hold at least this many
	/// entries before UpdateRewards fills them.
	/// </summary>
	private const int ADDITION_REWARD_COUNT = 3;
	/// <summary>
	/// Number of purchase-count bonus slots in the lower area, left and right; purchase_bonus needs
	/// at least this many entries.
	/// </summary>
	private const int BONUS_REWARD_COUNT	= 2;
	/// <summary>
	/// Seconds per day, used to split the remaining sale time into days, hours, minutes and
	/// seconds.
	/// </summary>
	private const float DAY_SEC				= 86400f;

	/// <summary>
	/// Indexes into mLblStrs. Each add-on and bonus slot owns a name/desc pair, so add-on i sits at
	/// ADDITION_NAME_1 + i*2 and the next index; for example, the third add-on uses 6 and 7. COUNT
	/// sizes the array.
	/// </summary>
	private enum StringType
	{
		DESC = 0,
		REWARD_NAME = 1,
		ADDITION_NAME_1 = 2,
		ADDITION_DESC_1,
		ADDITION_NAME_2,
		ADDITION_DESC_2,
		ADDITION_NAME_3,
		ADDITION_DESC_3,
		BONUS_NAME_1,
		BONUS_DESC_1,
		BONUS_NAME_2,
		BONUS_DESC_2,
		BONUS_TITLE,
		COUNT
	}

    Color COLOR_STR_WHITE = new Color(247f / 255f, 242f / 255f, 237f / 255f);
    Color COLOR_STR_RED = new Color(0xdd / 255f, 0x44 / 255f, 0x47 / 255f);

	UITexture mTexMonster = null;
	MonsterItem mRewardMonster = null;
	UILabel[] mLblStrs = new UILabel[(int)StringType.COUNT];
	UISprite mSpBoughtCountGauge = null;
	UILabel mLblBoughtCount = null;
	UILabel mLblRemainTime = null;
    Transform mTrRemainTime = null;
    GameObject mDark = null;
	
	/// <summary>
	/// Indexes 0 to 2 hold the add-on images and 3 and 4 hold the left and right bonus icons,
	/// matching the two constants added together.
	/// </summary>
	UISprite[] mSpBounus = new UISprite[(ADDITION_REWARD_COUNT + BONUS_REWARD_COUNT)];
	/// <summary>
	/// Left and right bonus slots that are shown instead of the icon sprite when a bonus reward is
	/// a monster.
	/// </summary>
	MonsterItem[] mMiBonus = new MonsterItem[2];
	UILabel[] mLblBonusCnts = new UILabel[2];
	GameObject mGoCompLeft = null;
	GameObject mGoCompRight = null;

	/// <summary>
	/// Every widget is resolved by a fixed hierarchy path, so renaming or moving a child in the
	/// prefab breaks the matching lookup.
	/// </summary>
	protected override void Awake()
	{
		Transform trThis = transform;
		base.Awake();

		mTexMonster = trThis.Find("Upper/TexMonster").GetComponent<UITexture>();
		mRewardMonster = trThis.Find("Upper/Content/Reward/MonsterItem").GetComponent<MonsterItem>();
		// Desc
		mLblStrs[(int)StringType.DESC] = trThis.Find("Upper/Content/Desc").GetComponent<UILabel>();
		// Reward desc.
		mLblStrs[(int)StringType.REWARD_NAME] = trThis.Find("Upper/Content/Reward/TxtMonsterName").GetComponent<UILabel>();
		// 추가 구성품
		int num = ((int)StringType.ADDITION_NAME_1);
		// Add-on slot i uses the child Bonus-(i+1); for example, i=0 reads
		// Upper/Content/Reward/Bonuses/Bonus-1/Img. Its goods label fills the NAME entry of the
		// pair and its numbers label fills the DESC entry.
		for (int i = 0; i < ADDITION_REWARD_COUNT; i++)
		{
			string transPathFormat = "Upper/Content/Reward/Bonuses/Bonus-{0}/{1}";
			mSpBounus[i] = trThis.Find(string.Format(transPathFormat, (i+1), "Img")).GetComponent<UISprite>();
			mLblStrs[num + i * 2] = trThis.Find(string.Format(transPathFormat, (i+1), "Desc/goods")).GetComponent<UILabel>();
			mLblStrs[num + i * 2+1] = trThis.Find(string.Format(transPathFormat, (i+1), "Desc/numbers")).GetComponent<UILabel>();
		}

		// Buy button.
		mBtnBuy = trThis.Find("Upper/Content/BtnBuy").GetComponent<UIButton>();
		// The buy button fields, like the price fields below, are not declared here and come from
		// DlgPackageShop_BasePanel.
		mBtnBuyWdg = trThis.Find("Upper/Content/BtnBuy").GetComponent<UIWidget>();
		mBtnBuyTxt = trThis.Find("Upper/Content/BtnBuy/Txt").GetComponent<UILabel>();
		mDark = trThis.Find("Upper/Content/Dark").gameObject;
		// Remain time to buy.
		mTrRemainTime = trThis.Find("Upper/Content/RemainTimeToClose");
		mLblRemainTime = trThis.Find("Upper/Content/RemainTimeToClose/Txt").GetComponent<UILabel>();

        mTrPrice = trThis.Find("Upper/Content/BtnBuy/Price");
        // The price block is optional: without a Price child, mLblBuy, mSpType and mLblPrice are
        // not set here.
        if (mTrPrice != null)
        {
            mLblBuy = mTrPrice.Find("Buy").GetComponent<UILabel>();
            mSpType = mTrPrice.Find("CurrencyInfo/Currency").GetComponent<UISprite>();
            mLblPrice = mTrPrice.Find("CurrencyInfo/Txt").GetComponent<UILabel>();
        }
		
		// Bonus
		mSpBoughtCountGauge = trThis.Find("Lower/Bg_Gauge/Gauge").GetComponent<UISprite>();
		mLblBoughtCount = trThis.Find("Lower/BoughtCount").GetComponent<UILabel>();

		mLblBonusCnts[0] = trThis.Find("Lower/Left/Title/Txt").GetComponent<UILabel>();
		mLblBonusCnts[1] = trThis.Find("Lower/Right/Title/Txt").GetComponent<UILabel>();

		// Bonus icons take slots 3 and 4, right after the three add-on sprites filled in the loop
		// above.
		mSpBounus[3] = trThis.Find("Lower/Left/Reward/Icon").GetComponent<UISprite>();
		mSpBounus[4] = trThis.Find("Lower/Right/Reward/Icon").GetComponent<UISprite>();

		mMiBonus[0] = trThis.Find("Lower/Left/Reward/MonsterItem").GetComponent<MonsterItem>();
		mMiBonus[1] = trThis.Find("Lower/Right/Reward/MonsterItem").GetComponent<MonsterItem>();

		mGoCompLeft = trThis.Find("Lower/Left/Reward/Complete").gameObject;
		mGoCompRight = trThis.Find("Lower/Right/Reward/Complete").gameObject;

		mLblStrs[(int)StringType.BONUS_NAME_1] = trThis.Find("Lower/Left/Reward/Desc").GetComponent<UILabel>();
		mLblStrs[(int)StringType.BONUS_DESC_1] = trThis.Find("Lower/Left/Reward/SubDesc").GetComponent<UILabel>();

		mLblStrs[(int)StringType.BONUS_NAME_2] = trThis.Find("Lower/Right/Reward/Desc").GetComponent<UILabel>();
		mLblStrs[(int)StringType.BONUS_DESC_2] = trThis.Find("Lower/Right/Reward/SubDesc").GetComponent<UILabel>();
	}

	protected override void Start()
	{
		base.Start();
		
		// Handlers are given by method name as strings, so renaming OnBtnBuy or OnBtnMonsterInfo
		// requires changing these strings too.
		this.SetBtnHandler("Upper/Content/BtnBuy", "OnBtnBuy");
		this.SetBtnHandler("Upper/Content/Reward/BtnMonsterInfo", "OnBtnMonsterInfo");
		
		// The first fill runs only after Awake has cached the widgets and the buttons are wired.
		RefreshContents();
	}
	
	/// <summary>
	/// Opens the 3D info dialog for the package's monster. It converts the definition with 0 and
	/// its born_grade and marks it as not owned by the user.
	/// </summary>
	void OnBtnMonsterInfo()
	{
		if (mCateItem != null && mCateItem.item != null)
		{
            MsgMonster monster = GameDataManager.instance.GetMonster(mCateItem.item.uid_data.uid);
			MsgUserMonster monsterEx = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade);
			DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>();
            dlg.IsUserMonter = false;
			dlg.UserMonster = monsterEx;
			dlg.Refresh();
		}
	}
	
	void UpdateRewards()
	{
		if (mCateItem != null && mCateItem.item != null)
		{
			// Desc.
			mTexMonster.mainTexture = mCateItem.descTex;
			mLblStrs[(int)StringType.DESC].text = StringTable.Get(StringTable.Get("ustr.package.instant.monster.desc"));

			// Reward
			MsgMonster monster = GameDataManager.instance.GetMonster(mCateItem.item.uid_data.uid);
			mRewardMonster.SetData(GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade));
			// Builds text such as "Name(Element) x3" for a package that grants an amount of 3.
			mLblStrs[(int)StringType.REWARD_NAME].text = string.Format("{0}({1}) x{2}", StringTable.Get(monster.name), StringTable.Get(monster.element), mCateItem.item.uid_data.amount);

			// Bouns
			if (mCateItem.item.optional_reward != null && mCateItem.item.optional_reward.Count >= ADDITION_REWARD_COUNT)
			{
				string atlasName 	= string.Empty;
				string atlasPath 	= "UIAtlas/_common";
				string spriteName 	= string.Empty;
				string strCount 	= string.Empty;
				string rewardName 	= string.Empty;
				Vector3 rewardScale = Vector3.one;

				int numIndex = ((int)StringType.ADDITION_NAME_1);
				int i2, descIndex;
				// Index j picks both the sprite mSpBounus[j] and the label pair at ADDITION_NAME_1
				// + j*2, so j=1 writes labels 4 and 5. The ref variables are not reset between
				// entries, so each Fill call starts from the previous entry's values.
				for (int j = 0; j < mCateItem.item.optional_reward.Count; j++)
				{
					i2 = numIndex + j * 2;
					descIndex = i2 + 1;

					RewardUIHelper helper = new RewardUIHelper();
					helper.Set(mCateItem.item.optional_reward[j].data_type, (uint)mCateItem.item.optional_reward[j].value_data, mCateItem.item.optional_reward[j].uid_data);
					helper.Fill(ref atlasName, ref atlasPath, ref spriteName, ref strCount, ref rewardScale, ref rewardName);
					
					mSpBounus[j].atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
					mSpBounus[j].spriteName = spriteName;
					mSpBounus[j].MakePixelPerfect();
					// The helper's scale is enlarged by 0.2 on x and y; a scale of 1 becomes 1.2.
					mSpBounus[j].transform.localScale = new Vector2(rewardScale.x + .2f, rewardScale.y +.2f);

					mLblStrs[i2].text = rewardName;
					mLblStrs[descIndex].text =  Utils.ToCurrency(strCount);
				}
			}
		}
	}
	
	/// <summary>
	/// Runs once per second from RefreshContents and treats the timestamps as seconds. For example,
	/// 90061 seconds left splits into 1 day, then 3661 gives 1 hour, 61 gives 1 minute and 1
	/// second. At zero or below, the timer block is hidden.
	/// </summary>
	void UpdateSaleRemainTime()
	{
		if (mCateItem != null && mCateItem.item != null)
		{
			MsgShopItem shopItem = mCateItem.item;
			long currTm = GameTime.ServerUtcNow;
			long endTm = (long)shopItem.close_date;
			long remainTm = endTm - currTm;
			if (remainTm > 0)
			{
				NGUITools.SetActive(mTrRemainTime.gameObject, true);
				int day = (int)(remainTm / DAY_SEC);
				remainTm = (int)(remainTm % DAY_SEC);
				int hour = (int)(remainTm / 3600);
				remainTm = (int)(remainTm % 3600);
				int min = (int)(remainTm / 60);
				int sec = (int)(remainTm % 60);
				// Under one day, the day-less format receives only hour, minute and second.
				if (day == 0)
				{
					string format = StringTable.Get("ustr.package.popup.golden.egg.limit.time");
					mLblRemainTime.text = string.Format(format, hour, min, sec);
				}
				else
				{
					string format = StringTable.Get("ustr.package.popup.golden.egg.limit.time.day");
					mLblRemainTime.text = string.Format(format, day, hour, min, sec);
				}
			}
			else
			{
				NGUITools.SetActive(mTrRemainTime.gameObject, false);
			}
		}
	}
	
	/// <summary>
	/// Any PurchableStat ordered above False enables the button; the dark overlay is kept hidden in
	/// both branches. Runs every second along with the timer.
	/// </summary>
	void UpdateBuyButton()
	{
		if (mCateItem != null)
		{
			PurchableStat stat = IsPurchableItem(mCateItem);
			if (stat > PurchableStat.False)
			{
				EnableBuyButton(true);
				EnableDark(false);
			}
			else
			{
				EnableBuyButton(false);
				EnableDark(false);
			}
		}
	}

	/// <summary>
	/// The object is toggled only when its state actually differs.
	/// </summary>
	void EnableDark(bool bEnable)
	{
		if (mDark != null && mDark.activeSelf != bEnable)
			mDark.SetActive(bEnable);
	}
	
	/// <summary>
	/// Hands the current package to the subscriber; nothing happens when none is attached.
	/// </summary>
	protected void OnBtnBuy()
	{
		if (OnBtnBuyItem != null)
			OnBtnBuyItem(mCateItem);
	}

	/// <summary>
	/// Draws the purchase count against the last bonus threshold. Without purchase_bonus entries,
	/// the thresholds default to 5 and 10. When limit_count is 0, the stored purchase count is
	/// reduced with Utils.Modulus by reset_count, so the count restarts each cycle.
	/// </summary>
	void UpdateBoughtCount()
	{
		if (mCateItem != null && mCateItem.item != null)
		{
			uint firstCount = 5;
			uint lastCount = 10;
			uint boughtCount = 0;
			
			string strFormat = StringTable.Get("ustr.package.popup.golden.egg.buy.count");
            
            PackageItemData pkg = UserDataManager.instance.GetUserPackageItemByItemUid(mCateItem.item.uid);
			if (pkg != null)
			{
				boughtCount = pkg.purchase_count;
				if (mCateItem.item.limit_count == 0)
					boughtCount = (uint)Utils.Modulus((int)boughtCount, mCateItem.item.reset_count);
			}

			// The first and last purchase_bonus entries give the left and right thresholds.
			int lastIdx = mCateItem.item.purchase_bonus.Count - 1;
			if (lastIdx > -1)
			{
				firstCount = mCateItem.item.purchase_bonus[0].count;
				lastCount = mCateItem.item.purchase_bonus[lastIdx].count;
			}
			
			// Once the last threshold is reached, symbols are stripped from the format and the
			// count is wrapped in an NGUI color tag, and the right complete marker appears.
			if (boughtCount >= lastCount)
			{
		        strFormat = NGUIText.StripSymbols(strFormat);
				strFormat = strFormat.Replace("{0}", "[DD4447]{0}[-]");

				NGUITools.SetActive(mGoCompRight.gameObject, true);
			}
			else
			{
				NGUITools.SetActive(mGoCompRight.gameObject, false);
			}

			if (boughtCount >= firstCount)
			{
				NGUITools.SetActive(mGoCompLeft.gameObject, true);
			}
			else
			{
				NGUITools.SetActive(mGoCompLeft.gameObject, false);
			}
			
			mLblBoughtCount.text = string.Format(strFormat, boughtCount, lastCount);
			// The gauge width is the ratio of bought to last count; for example, 3 of 10 gives an
			// x-scale of 0.3.
			mSpBoughtCountGauge.transform.localScale = new Vector2((float)(boughtCount) / (float)(lastCount), 1f);
		}
	}

	/// <summary>
	/// Fills the two threshold rewards from the first two purchase_bonus entries. Both title labels
	/// share one format and receive their own threshold count. A monster reward shows its
	/// MonsterItem and hides the icon; any other type does the reverse.
	/// </summary>
	void UpdateBoughtCountReward()
	{
		if (mLblBoughtCount != null && mCateItem != null && mCateItem.item != null)
		{
			if (mCateItem.item.purchase_bonus != null &&
				mCateItem.item.purchase_bonus.Count >= BONUS_REWARD_COUNT)
			{
				MsgPackagePurchaseBonus[] arRewards = new MsgPackagePurchaseBonus[BONUS_REWARD_COUNT];
				arRewards[0] = mCateItem.item.purchase_bonus[0];
				arRewards[1] = mCateItem.item.purchase_bonus[1];

				uint count0 = arRewards[0].count;
				uint count1 = arRewards[1].count;
                
				string strFormat = StringTable.Get("ustr.package.popup.golden.egg.bonus.reward1");
				if (mLblBonusCnts[0] != null)
					mLblBonusCnts[0].text = string.Format(strFormat, count0);

				if (mLblBonusCnts[1] != null)
					mLblBonusCnts[1].text = string.Format(strFormat, count1);

				string atlasName 	= string.Empty;
				string atlasPath 	= "UIAtlas/_common";
				string spriteName 	= string.Empty;
				string strCount 	= string.Empty;
				string rewardName 	= string.Empty;
				string subRewardName = string.Empty;
				Vector3 rewardScale = Vector3.one;

				int i;
				int numIndex = ((int)StringType.BONUS_NAME_1);
				for (i = 0; i < arRewards.Length; i++)
				{
					UISprite spIcon = mSpBounus[3 + i];
                    MonsterItem miBonus = mMiBonus[i];
					RewardUIHelper helper = new RewardUIHelper();
					helper.Set(arRewards[i].data_type, (uint)arRewards[i].value_data, arRewards[i].uid_data);
					helper.Fill(ref atlasName, ref atlasPath, ref spriteName, ref strCount, ref rewardScale, ref rewardName);

					if (i < mMiBonus.Length && helper.CurrRewardType == RewardUIHelper.RewardType.Monster)
					{
						if (miBonus != null)
						{
							NGUITools.SetActive(miBonus.gameObject, true);
							MsgMonster monsterDef = GameDataManager.instance.GetMonster(arRewards[i].uid_data.uid);
							if (monsterDef != null)
							{
								MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster(monsterDef, 0, monsterDef.born_grade);
								mMiBonus[i].SetData(userMonster);
								// Appends the element to the helper's name, giving text such as
								// "Name(Element)".
								rewardName = string.Format("{0}({1})", rewardName, StringTable.Get(monsterDef.element));
							}
						}

						if (spIcon != null)
							NGUITools.SetActive(spIcon.gameObject, false);
					}
					else	// 그외
					{
						if (spIcon != null)
						{
							NGUITools.SetActive(spIcon.gameObject, true);
							spIcon.atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
							spIcon.spriteName = spriteName;
							spIcon.MakePixelPerfect();
							spIcon.transform.localScale = rewardScale;
						}
						
						if (miBonus != null)
							NGUITools.SetActive(miBonus.gameObject, false);
					}
					
					// Newlines in the reward name become spaces so the name and its " x" count
					// stay on one line.
					mLblStrs[numIndex + i * 2].text = string.Format("{0} x{1}", Utils.ReplaceNewLine(rewardName, " "),Utils.ToCurrency(strCount));

                    // Cleared on each pass so that, when no item matches, the sub label is emptied
                    // instead of keeping the previous reward's text.
                    subRewardName = string.Empty;
                    if (arRewards[i].uid_data != null)
                    {
                        MsgItem item = GameDataManager.instance.GetItem(arRewards[i].uid_data.uid);
                        if (item != null)
                            subRewardName = Utils.ReplaceNewLine(StringTable.Get(item.desc), " ");
                    }
					mLblStrs[numIndex + i * 2 + 1].text = subRewardName;

				}
			}
		}
	}
	/// <summary>
	/// Stops both once-per-second updates so a reset panel no longer polls the item.
	/// </summary>
	public override void ResetData()
	{
		base.ResetData();
        CancelInvoke("UpdateBuyButton");
        CancelInvoke("UpdateSaleRemainTime");
    }
    
	/// <summary>
	/// Refills all sections in order, then cancels the repeats before re-arming them. Without the
	/// cancel, each refresh would stack another pair of repeating calls.
	/// </summary>
	public override void RefreshContents(bool bRefresh = false)
	{
		base.RefreshContents(bRefresh);
		
		UpdateRewards();
		UpdateBoughtCount();
		UpdateBoughtCountReward();
		UpdateBuyButton();

		CancelInvoke("UpdateBuyButton");
		CancelInvoke("UpdateSaleRemainTime");
		InvokeRepeating("UpdateBuyButton", 0f, 1.0f);
		InvokeRepeating("UpdateSaleRemainTime", 0f, 1.0f);
	}
    
    /// <summary>
    /// On the iOS review server, every item counts as purchasable. Otherwise the sale window is
    /// open when both dates are 0, when only the close date is 0 and the open date has passed, or
    /// when now lies inside an inclusive range; for example, open 100, close 200 and now 200 is
    /// still open. Inside the window, the panel's mUserPackageItem decides between Repurchase,
    /// Purchased and True; outside the window, or with no item, the result is Expired.
    /// </summary>
    public override PurchableStat IsPurchableItem(PackageCateItem cate)
    {
        if (cate != null && cate.item != null)
        {
            if (UDWManager.instance.IsIOSReviewServer)
                return PurchableStat.True;
            
            long currTm = GameTime.ServerUtcNow;
            long openTm = (long)cate.item.open_date;
            long endTm = (long)cate.item.close_date;
            if ((openTm == 0 && endTm == 0) ||
                (endTm == 0 && currTm >= openTm) ||
                (currTm >= openTm && currTm <= endTm))
            {
                if (mUserPackageItem != null)
                {
                    if (mUserPackageItem.package_item_state == PackageItemState.PACKAGE_ITEM_STATE_RE_PURCHASE_OPEN)
                    {
                        return PurchableStat.Repurchase;
                    }
                    return PurchableStat.Purchased;
                }
                return PurchableStat.True;
            }
            else
            {
                CloverLog.Log("Expiered Item!!");
                return PurchableStat.Expired;
            }
        }
        return PurchableStat.Expired;
    }
}
