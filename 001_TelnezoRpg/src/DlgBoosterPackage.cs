/*
 * Runs a lobby shop dialog with four supporter NPC tabs, of which the first three are tied to shop
 * items looked up by string key, and shows the selected item's main reward, bonus reward, price,
 * event limit or monthly limit. OnDialogInit caches UI nodes and shop data once. Every selection
 * goes through SelectSupport, which may play a one-time intro talk and then calls Refresh to
 * rebuild event state, tab buttons, NPC tints and the content panel. OnBtnBuy locks the tabs and
 * buy button and starts either a cash flow (pending-transaction check, purchase id request, store
 * purchase) or an in-game currency confirmation, and the packet handlers release the lock and show
 * rewards. LateUpdate updates the event countdown and checks for the monthly reset about once per
 * second.
 */
using Clover;
using Newtonsoft.Json.Linq;
using Protocol;
using System;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgBoosterPackage : Dialog
{
	public static string Path = "UI/Lobby/BoosterPackageShop/DlgBoosterPackage";

	/// <summary>
	/// Static, so it outlives a single dialog instance: entry k is true while the intro talk for
	/// tab k has not yet been played, and SelectSupport clears it after playing, so reopening the
	/// dialog does not replay intros.
	/// </summary>
	public static bool[] ShowSequence;

	/// <summary>
	/// Shop items for the selectable tabs, indexed by tab and sized by mOpenedNum.
	/// </summary>
	private MsgShopItem[] mSupportShopItem;

	/// <summary>
	/// Item definitions for each shop item's uid_data, giving the name and description shown in the
	/// content panel.
	/// </summary>
	private MsgItem[] mSupportItem;

	/// <summary>
	/// Shop item of the purchase in flight; purchase responses whose shop_item_uid differs from it
	/// are ignored.
	/// </summary>
	private MsgShopItem mPurchasedShopItem;

	private const int NUM_NPC = 4;

	/// <summary>
	/// Intro talk keys, one per tab, turned into uids by GetUidByString when a tab is first
	/// selected.
	/// </summary>
	private readonly string[] START_SEQUENCE_UID = new string[4]
	{
		"npc.support.benedict.info.001",
		"npc.support.seira.info.001",
		"npc.support.tina.ready.001",
		"npc.support.zephiros.ready.001"
	};

	/// <summary>
	/// Thank-you talk keys, one per tab, played after a successful shop purchase and indexed by
	/// mPurchasedIndex.
	/// </summary>
	private readonly string[] PURCHASE_SEQUENCE_UID = new string[4]
	{
		"npc.support.benedict.purchase.001",
		"npc.support.seira.purchase.001",
		"npc.support.tina.purchase.001",
		"npc.support.zephiros.purchase.001"
	};

	/// <summary>
	/// Only three keys, so tab 3 gets no shop item and stays behind the ComingSoon overlay.
	/// </summary>
	private readonly string[] PACKAGE_NAME = new string[3]
	{
		"package.support.beny",
		"package.support.seira",
		"package.support.tina"
	};

	/// <summary>
	/// Tab index of the purchase in flight, or -1 when none; CreateMessageBand reads it, so it is
	/// reset only after the reward band has been created.
	/// </summary>
	private int mPurchasedIndex = -1;

	private UITexture[] mTexNPC;

	private Common_Button_Tab[] mBtnSupporter;

	private GameObject[] mGoLimitSmallComplete;

	private GameObject[] mGoNPCComingSoon;

	private GameObject[] mGoLimitSmallMonster;

	private GameObject[] mGoLimitSmallItem;

	private GameObject mGoExpire;

	private GameObject mGoRetrieveKr;

	private GameObject mGoRetrieveEtc;

	private Transform[] mTrLimitSmall;

	private Transform mTrLimitBig;

	private UISprite[] mSpLimitSmall;

	private UISprite mSpMainIcon;

	private UISprite mSpBonusIcon;

	private UISprite mSpBtnBuy;

	private UIButton mBtnBuy;

	private UILabel[] mLblLimitSmall;

	private UILabel[] mLblLimitSmallBlack;

	private UILabel mLblLimitBig;

	private UILabel mLblMainName;

	private UILabel mLblMainDesc;

	private UILabel mLblBonusName;

	private UILabel mLblBonusAmount;

	private UILabel mLblPrice;

	private UILabel mLblExpireTime;

	private UILabel mLblRetrieve;

	private BoxCollider mBCBtnBuy;

	/// <summary>
	/// Per tab, localized event description with {0} replaced by the limit and {1} by the purchase
	/// count; UpdateContents shows the selected entry.
	/// </summary>
	private string[] mEventBonusDesc;

	/// <summary>
	/// Purchases made in the current event for each tab, clamped to mPurchaseMaxCount.
	/// </summary>
	private uint[] mPurchasedCount;

	/// <summary>
	/// Event purchase limit for each tab, taken from the active event's limit_count.
	/// </summary>
	private uint[] mPurchaseMaxCount;

	/// <summary>
	/// Number of selectable tabs; any index at or above it shows ComingSoon and is refused by
	/// SelectSupport.
	/// </summary>
	private int mOpenedNum;

	private int mSelectedIndex;

	/// <summary>
	/// Unix end time of the active event for each tab, used for the countdown and the expiry check
	/// in OnBtnBuy.
	/// </summary>
	private ulong[] mExpireDate;

	/// <summary>
	/// Length 4, true for a tab whose shop item has an event window containing the current server
	/// time.
	/// </summary>
	private bool[] mIsEvent;

	/// <summary>
	/// Starts at 1 so the first LateUpdate tick updates the timers at once; SelectSupport sets it
	/// back to 1 for the same reason.
	/// </summary>
	private float mElapsedTime = 1f;

	/// <summary>
	/// DateTime.MinValue means no monthly bundle is being watched; otherwise it holds the next
	/// month boundary at which bundle data must be requested again.
	/// </summary>
	private DateTime mFirstDay = DateTime.MinValue;

	protected override void OnDialogInit()
	{
		// Stays true when ShowSequence already exists from an earlier instance; when the array is
		// created here, every entry is set to true in the loop below.
		bool flag = true;
		mOpenedNum = 3;
		mTexNPC = new UITexture[4];
		mGoNPCComingSoon = new GameObject[4];
		mBtnSupporter = new Common_Button_Tab[4];
		if (ShowSequence == null)
		{
			ShowSequence = new bool[4];
			flag = false;
		}
		mTrLimitSmall = new Transform[4];
		mIsEvent = new bool[4];
		mSpLimitSmall = new UISprite[4];
		mLblLimitSmall = new UILabel[4];
		mEventBonusDesc = new string[4];
		mGoLimitSmallComplete = new GameObject[4];
		mGoLimitSmallItem = new GameObject[4];
		mGoLimitSmallMonster = new GameObject[4];
		mLblLimitSmallBlack = new UILabel[4];
		// Data arrays are sized by mOpenedNum (3) while the UI arrays above are sized for all four
		// tabs.
		mSupportItem = new MsgItem[mOpenedNum];
		mSupportShopItem = new MsgShopItem[mOpenedNum];
		mExpireDate = new ulong[mOpenedNum];
		mPurchasedCount = new uint[mOpenedNum];
		mPurchaseMaxCount = new uint[mOpenedNum];
		for (int i = 0; i < PACKAGE_NAME.Length && i < mOpenedNum; i++)
		{
			mSupportShopItem[i] = GameDataManager.instance.GetShopItem(GameDataManager.instance.GetUidByString(PACKAGE_NAME[i]));
		}
		// Each shop item's uid_data.uid resolves to the item definition whose name and description
		// UpdateContents shows.
		for (int j = 0; j < mSupportShopItem.Length; j++)
		{
			mSupportItem[j] = GameDataManager.instance.GetItem(mSupportShopItem[j].uid_data.uid);
		}
		for (int k = 0; k < 4; k++)
		{
			if (!flag)
			{
				ShowSequence[k] = true;
			}
			// Child paths use the suffixes _0 to _3, so the prefab must contain four NPC, tab
			// button and Limited nodes.
			mTexNPC[k] = GetDialogChild($"NPCs/PanelNPC/NPC_{k}").GetComponent<UITexture>();
			mGoNPCComingSoon[k] = GetDialogChild($"NPCs/PanelNPC/NPC_{k}/ComingSoon").gameObject;
			mBtnSupporter[k] = GetDialogChild($"BTNs/Common_Button_Tab_{k}").GetComponent<Common_Button_Tab>();
			mTrLimitSmall[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}");
			mSpLimitSmall[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}/BgIcon/Icon").GetComponent<UISprite>();
			mLblLimitSmall[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}/BgBonus/Txt").GetComponent<UILabel>();
			mLblLimitSmallBlack[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}/Complete/BgBonus/Txt").GetComponent<UILabel>();
			mGoLimitSmallComplete[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}/Complete").gameObject;
			mGoLimitSmallItem[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}/BgIcon").gameObject;
			mGoLimitSmallMonster[k] = GetDialogChild($"NPCs/PanelBorder/Limited_{k}/MonsterItem_Reward").gameObject;
			// Binds tab k to the method named OnBtnSupportk, so those four public methods must
			// keep their names.
			SetDialogBtnHandler($"BTNs/Common_Button_Tab_{k}", $"OnBtnSupport{k}");
			BoxCollider component = mBtnSupporter[k].GetComponent<BoxCollider>();
			// Widens each tab's hit area to a 213 by 390 box raised 160 units, so the NPC picture
			// above the button also takes taps.
			component.center = new Vector3(0f, 160f, 0f);
			component.size = new Vector3(213f, 390f, 0f);
		}
		mTrLimitBig = GetDialogChild("Contents/Main/Limited");
		mGoRetrieveKr = GetDialogChild("Contents/DescKr").gameObject;
		mGoRetrieveEtc = GetDialogChild("Contents/DescEtc").gameObject;
		mBtnBuy = GetDialogChild("Contents/BtnBuy").GetComponent<UIButton>();
		mSpMainIcon = GetDialogChild("Contents/Main/Icon").GetComponent<UISprite>();
		mSpBonusIcon = GetDialogChild("Contents/Bonus/Icon").GetComponent<UISprite>();
		mSpBtnBuy = GetDialogChild("Contents/BtnBuy").GetComponent<UISprite>();
		mLblMainName = GetDialogChild("Contents/Main/Name").GetComponent<UILabel>();
		mLblMainDesc = GetDialogChild("Contents/Main/Desc").GetComponent<UILabel>();
		mLblBonusName = GetDialogChild("Contents/Bonus/Name").GetComponent<UILabel>();
		mLblBonusAmount = GetDialogChild("Contents/Bonus/Amount").GetComponent<UILabel>();
		mLblPrice = GetDialogChild("Contents/BtnBuy/Txt").GetComponent<UILabel>();
		mLblExpireTime = GetDialogChild("Contents/BtnBuy/Expire/TxtExpire").GetComponent<UILabel>();
		// Korean locale uses the DescKr block and every other locale uses DescEtc; only the DescKr
		// link is wired to OnBtnRetrieve.
		if (StringTable.IsKorean())
		{
			mLblRetrieve = GetDialogChild("Contents/DescKr/Desc").GetComponent<UILabel>();
		}
		else
		{
			mLblRetrieve = GetDialogChild("Contents/DescEtc/Desc").GetComponent<UILabel>();
		}
		mBCBtnBuy = GetDialogChild("Contents/BtnBuy").GetComponent<BoxCollider>();
		NGUITools.SetActive(mGoRetrieveKr, StringTable.IsKorean());
		NGUITools.SetActive(mGoRetrieveEtc, !StringTable.IsKorean());
		mLblLimitBig = GetDialogChild("Contents/Main/Limited/Txt").GetComponent<UILabel>();
		mGoExpire = GetDialogChild("Contents/BtnBuy/Expire").gameObject;
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("Contents/BtnBuy", "OnBtnBuy");
		SetDialogBtnHandler("Contents/DescKr/DescLink/Txt", "OnBtnRetrieve");
		// The refund terms text has its line breaks replaced by spaces so it reads as one line.
		mLblRetrieve.text = Utils.ReplaceNewLine(StringTable.Get("ustr.package.refund.terms.instant.use"), " ");
	}

	protected override void OnDialogShow()
	{
		// Shows the last selected tab, index 0 on first show, which also plays that tab's intro if
		// it is still pending.
		SelectSupport(mSelectedIndex);
	}

	private void Refresh()
	{
		// UpdateEvent must run first because UpdateContents reads the mIsEvent and mEventBonusDesc
		// values it fills.
		UpdateEvent();
		UpdateBTNs();
		UpdateNPCs();
		UpdateContents();
	}

	private void LateUpdate()
	{
		// Unscaled time keeps the countdown moving even when the game's time scale is zero.
		mElapsedTime += UnityEngine.Time.unscaledDeltaTime;
		if (!(mElapsedTime < 1f))
		{
			// Reset to zero rather than reduced by one second, so any overshoot is dropped.
			mElapsedTime = 0f;
			if (mIsEvent[mSelectedIndex])
			{
				UpdateExpireTime();
			}
			UpdateMonthlyTime();
		}
	}

	private void UpdateExpireTime()
	{
		if (mLblExpireTime != null)
		{
			string empty = string.Empty;
			// Remaining time is the event end (unix seconds) minus server UTC now. For example, 1
			// day 2 h 3 min 4 s left uses the day format with 1, 2, 3, 4; 2 h 3 min 4 s left uses
			// the shorter format with 2, 3, 4; a past end shows 0, 0, 0.
			TimeSpan timeSpan = GameTime.GetDateTimeFromUnixTime((long)mExpireDate[mSelectedIndex]) - GameTime.DTServerUtcNow;
			empty = (!(timeSpan.TotalSeconds > 0.0)) ? string.Format(StringTable.Get("ustr.booster.package.event.remain.time"), 0, 0, 0) : ((!(timeSpan.TotalDays < 1.0)) ? string.Format(StringTable.Get("ustr.booster.package.event.remain.time.day"), timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds) : string.Format(StringTable.Get("ustr.booster.package.event.remain.time"), timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds));
			mLblExpireTime.text = empty;
		}
	}

	private void UpdateMonthlyTime()
	{
		// Acts only once a monthly bundle has armed mFirstDay and user time has reached it; the
		// boundary moves to the next month and the bundle request's reply comes back through
		// OnPacketUserShopItemBundle, which calls Refresh.
		if (mFirstDay > DateTime.MinValue && (mFirstDay - GameTime.DTUserNow).TotalMilliseconds <= 0.0)
		{
			mFirstDay = GameTime.GetFirstdayOfNextMonth(GameTime.DTUserNow);
			Client.instance.RequestUserShopItemBundle();
		}
	}

	private void UpdateNPCs()
	{
		for (int i = 0; i < 4; i++)
		{
			// Tabs below mOpenedNum are selectable; the selected one is drawn in full colour and
			// all others are dimmed to 30 percent grey.
			bool flag = i < mOpenedNum;
			if (mTexNPC[i] != null)
			{
				if (flag && mSelectedIndex == i)
				{
					mTexNPC[i].color = UnityEngine.Color.white;
				}
				else
				{
					mTexNPC[i].color = new UnityEngine.Color(0.3f, 0.3f, 0.3f, 1f);
				}
			}
			NGUITools.SetActive(mGoNPCComingSoon[i], !flag);
		}
	}

	private void UpdateBTNs()
	{
		for (int i = 0; i < 4; i++)
		{
			if (!(mBtnSupporter[i] != null))
			{
				continue;
			}
			// Only the selected, selectable tab gets the active state; every other tab, selectable
			// or not, is set inactive.
			if (i < mOpenedNum && mSelectedIndex == i)
			{
				mBtnSupporter[i].SetActive(bActive: true);
				continue;
			}
			if (i < mOpenedNum)
			{
				mBtnSupporter[i].SetActive(bActive: false);
				continue;
			}
			mBtnSupporter[i].SetActive(bActive: false);
		}
	}

	private void UpdateEvent()
	{
		// All flags are cleared first so a tab whose event has ended loses its badge on this pass.
		for (int i = 0; i < mIsEvent.Length; i++)
		{
			mIsEvent[i] = false;
		}
		for (int j = 0; j < mIsEvent.Length; j++)
		{
			// The j < length check skips tab 3, which has no shop item, leaving its flag false and
			// its badge hidden.
			if (j < mSupportShopItem.Length && mSupportShopItem[j].booster_package != null && mSupportShopItem[j].booster_package.event_datas != null && mSupportShopItem[j].booster_package.event_datas.Count > 0)
			{
				List<MsgBoosterPackageEventData> event_datas = mSupportShopItem[j].booster_package.event_datas;
				ulong num = (ulong)GameTime.ServerUtcNow;
				for (int k = 0; k < event_datas.Count; k++)
				{
					// An event counts only when server time lies strictly between start_date and
					// end_date; the first matching event wins because of the break below.
					if (num > event_datas[k].start_date && num < event_datas[k].end_date)
					{
						mExpireDate[j] = event_datas[k].end_date;
						mIsEvent[j] = true;
						SetItemIcon(event_datas[k].reward, mSpLimitSmall[j], mGoLimitSmallItem[j], mGoLimitSmallMonster[j]);
						string text = StringTable.Get(event_datas[k].mini);
						mPurchaseMaxCount[j] = event_datas[k].limit_count;
						if (text.Contains("{0}"))
						{
							text = text.Replace("{0}", mPurchaseMaxCount[j].ToString());
						}
						mLblLimitSmall[j].text = text;
						mLblLimitSmallBlack[j].text = text;
						mEventBonusDesc[j] = StringTable.Get(event_datas[k].desc);
						if (mEventBonusDesc[j].Contains("{0}"))
						{
							mEventBonusDesc[j] = mEventBonusDesc[j].Replace("{0}", mPurchaseMaxCount[j].ToString());
						}
						// User shop meta holds JSON with utc_timestamp and purchase_count. If the
						// event started after the stored timestamp, the stored count belongs to an
						// earlier event and becomes 0; otherwise it is clamped, so a limit of 3
						// with a stored count of 5 shows 3. Without meta, the previous count is
						// kept.
						MsgUserShopMeta userShopMetaByItemUid = UserDataManager.instance.GetUserShopMetaByItemUid(mSupportShopItem[j].uid);
						if (userShopMetaByItemUid != null)
						{
							try
							{
								JObject jObject = JObject.Parse(userShopMetaByItemUid.meta);
								ulong num2 = (ulong)jObject["utc_timestamp"];
								if (event_datas[k].start_date > num2)
								{
									mPurchasedCount[j] = 0u;
								}
								else
								{
									mPurchasedCount[j] = (uint)jObject["purchase_count"];
									if (mPurchasedCount[j] > mPurchaseMaxCount[j])
									{
										mPurchasedCount[j] = mPurchaseMaxCount[j];
									}
								}
							}
							catch (Exception ex)
							{
								CloverLog.LogException(ex);
							}
						}
						if (mEventBonusDesc[j].Contains("{1}"))
						{
							mEventBonusDesc[j] = mEventBonusDesc[j].Replace("{1}", mPurchasedCount[j].ToString());
						}
						// The Complete overlay appears once the purchase count equals the limit.
						NGUITools.SetActive(mGoLimitSmallComplete[j], mPurchasedCount[j] == mPurchaseMaxCount[j]);
						break;
					}
				}
			}
			NGUITools.SetActive(mTrLimitSmall[j].gameObject, mIsEvent[j]);
		}
	}

	private void UpdateContents()
	{
		// mSelectedIndex is always below mOpenedNum here because SelectSupport refuses other
		// indexes.
		MsgShopItem msgShopItem = mSupportShopItem[mSelectedIndex];
		MsgItem msgItem = mSupportItem[mSelectedIndex];
		if (mSpMainIcon != null)
		{
			mSpMainIcon.spriteName = msgShopItem.icon;
		}
		if (mLblMainName != null)
		{
			mLblMainName.text = $"{StringTable.Get(msgItem.name)} x {msgShopItem.uid_data.amount}";
		}
		if (mLblMainDesc != null)
		{
			mLblMainDesc.text = StringTable.Get(msgItem.desc);
		}
		mLblPrice.text = Utils.ToCurrency(msgShopItem.price.price);
		UIHelper.SetPriceUI(mLblPrice, msgShopItem);
		// Colour is reset to white because the sold-out branch below turns the price grey.
		mLblPrice.color = UnityEngine.Color.white;
		// Booster packages always allow buying here; their bonus is the instant reward, and the
		// big limit badge and expire countdown show only during an event.
		if (msgShopItem.booster_package != null)
		{
			MsgShopItemOptionalReward instant_reward = msgShopItem.booster_package.instant_reward;
			string text = SetItemIcon(instant_reward, mSpBonusIcon);
			if (mSpBonusIcon != null && mLblBonusName != null && mLblBonusAmount != null)
			{
				mLblBonusAmount.text = Utils.ToCurrency(instant_reward.value_data);
				mLblBonusName.text = text;
			}
			mBtnBuy.isEnabled = true;
			mSpBtnBuy.color = UnityEngine.Color.white;
			bool flag = mIsEvent[mSelectedIndex];
			NGUITools.SetActive(mTrLimitBig.gameObject, flag);
			NGUITools.SetActive(mGoExpire, flag);
			mLblLimitBig.text = mEventBonusDesc[mSelectedIndex];
		}
		else if (msgShopItem.item_bundle != null)
		{
			NGUITools.SetActive(mGoExpire, active: false);
			// Monthly-limited bundles count purchases from the user's bundle data. For example, a
			// limit of 5 with 2 left shows (3/5); 0 left disables the button and shows sold out.
			// The clamp keeps the bought count between 0 and the limit if left_count exceeds the
			// limit.
			if (msgShopItem.limit_count > 0 && msgShopItem.item_bundle.reset_method == MsgShopItemBundle.ResetMethod.MONTHLY)
			{
				NGUITools.SetActive(mTrLimitBig.gameObject, active: true);
				// Arms the monthly watch in UpdateMonthlyTime so the count is fetched again when
				// the month changes.
				mFirstDay = GameTime.GetFirstdayOfNextMonth(GameTime.DTUserNow);
				MsgUserShopItemBundle userShopItemBundleByUid = UserDataManager.instance.GetUserShopItemBundleByUid(msgShopItem.uid, false);
				if (userShopItemBundleByUid != null)
				{
					if (userShopItemBundleByUid.left_count > 0)
					{
						mBtnBuy.isEnabled = true;
						mSpBtnBuy.color = UnityEngine.Color.white;
					}
					else
					{
						mBtnBuy.isEnabled = false;
						mSpBtnBuy.color = UnityEngine.Color.gray;
						mLblPrice.text = StringTable.Get("str.special.shop.soldout");
						mLblPrice.color = UnityEngine.Color.gray;
					}
					int num = msgShopItem.limit_count;
					uint left_count = userShopItemBundleByUid.left_count;
					int num2 = Mathf.Clamp(num - (int)left_count, 0, num);
					string msg = string.Format(StringTable.Get("str.package.shop.purchase.limit.per.month"), num);
					string str = string.Format(msg);
					string str2 = $"({num2}/{num})";
					mLblLimitBig.text = str + str2;
				}
			}
			else if (msgShopItem.limit_count == 0 && msgShopItem.item_bundle.reset_method == MsgShopItemBundle.ResetMethod.SINGLE_UID)
			{
				NGUITools.SetActive(mTrLimitBig.gameObject, active: false);
				mBtnBuy.isEnabled = true;
				mSpBtnBuy.color = UnityEngine.Color.white;
			}
			List<MsgShopItemBundleSpecialReward> special_rewards = msgShopItem.item_bundle.special_rewards;
			// Only the first special reward is shown as the bonus.
			if (special_rewards.Count > 0)
			{
				MsgShopItemBundleSpecialReward item = special_rewards[0];
				string text2 = SetItemIcon(item, mSpBonusIcon);
				if (mSpBonusIcon != null && mLblBonusName != null && mLblBonusAmount != null)
				{
					mLblBonusAmount.text = Utils.ToCurrency(item.reward_val);
					mLblBonusName.text = text2;
				}
			}
		}
	}

	/// <summary>
	/// Resolves the reward's atlas, sprite and display name through RewardUIHelper, returns the
	/// name, and returns an empty string without touching anything when sprite is null.
	/// </summary>
	private string SetItemIcon(MsgShopItemOptionalReward item, UISprite sprite, GameObject goItem = null, GameObject goMonster = null)
	{
		if (sprite != null)
		{
			string prefabPath = "UI/Common/Common_SmallIconAndText";
			string uiAtlasPath = "UIAtlas/_common";
			string spriteName = string.Empty;
			string uidSpriteName = string.Empty;
			string name = string.Empty;
			Vector3 resourceScale = Vector3.one;
			RewardUIHelper rewardUIHelper = new RewardUIHelper();
			rewardUIHelper.Set(item.data_type, 0u, item.uid_data);
			rewardUIHelper.Fill(ref prefabPath, ref uiAtlasPath, ref spriteName, ref uidSpriteName, ref resourceScale, ref name);
			MsgMonster msgMonster = null;
			if (item.uid_data != null)
			{
				msgMonster = GameDataManager.instance.GetMonster(item.uid_data.uid, true);
			}
			// A uid that matches a monster, or the ONLY_MONSTER type, shows the MonsterItem node
			// with a display monster built at its born grade and balanced stat weights, in place
			// of the sprite node.
			if (msgMonster != null || item.data_type == RewardDataType.ONLY_MONSTER)
			{
				if (goMonster != null)
				{
					NGUITools.SetActive(goMonster, active: true);
				}
				if (goItem != null)
				{
					NGUITools.SetActive(goItem, active: false);
				}
				MonsterItem component = goMonster.GetComponent<MonsterItem>();
				MonsterStatWeightType type = MonsterStatWeightType.BALANCE;
				MsgUserMonster bean = GameDataManager.instance.ConvertToDisplayMonster(msgMonster, 0u, msgMonster.born_grade, type, 0u, 0u, 0u, 0u);
				component.SetData(bean, false, false, item.data_type == RewardDataType.ONLY_MONSTER);
			}
			else
			{
				if (goItem != null)
				{
					NGUITools.SetActive(goItem, active: true);
				}
				if (goMonster != null)
				{
					NGUITools.SetActive(goMonster, active: false);
				}
				// The atlas path starts as UIAtlas/_common and is kept unless Fill replaces it.
				sprite.atlas = ResourceManager.instance.LoadUIAtlas(uiAtlasPath);
				sprite.spriteName = spriteName;
			}
			return name;
		}
		return string.Empty;
	}

	/// <summary>
	/// Same as the overload above for bundle special rewards, but it always shows the sprite node
	/// and never the monster node.
	/// </summary>
	private string SetItemIcon(MsgShopItemBundleSpecialReward item, UISprite sprite, GameObject goItem = null, GameObject goMonster = null)
	{
		if (sprite != null)
		{
			string prefabPath = "UI/Common/Common_SmallIconAndText";
			string uiAtlasPath = "UIAtlas/_common";
			string spriteName = string.Empty;
			string uidSpriteName = string.Empty;
			string name = string.Empty;
			Vector3 resourceScale = Vector3.one;
			RewardUIHelper rewardUIHelper = new RewardUIHelper();
			rewardUIHelper.Set(item);
			rewardUIHelper.Fill(ref prefabPath, ref uiAtlasPath, ref spriteName, ref uidSpriteName, ref resourceScale, ref name);
			if (goItem != null)
			{
				NGUITools.SetActive(goItem, active: true);
			}
			if (goMonster != null)
			{
				NGUITools.SetActive(goMonster, active: false);
			}
			sprite.atlas = ResourceManager.instance.LoadUIAtlas(uiAtlasPath);
			sprite.spriteName = spriteName;
			return name;
		}
		return string.Empty;
	}

	private bool IsEnableToBuy(bool showToast = true)
	{
		// Period packages skip the unlock check entirely.
		if (mSupportShopItem[mSelectedIndex].item_type == MsgShopItem.ItemType.BOOSTER_PACKAGE_PERIOD)
		{
			return true;
		}
		// The unlock condition is a sub-stage uid from settings that must have been cleared on
		// hard at least once; a uid of 0 or a missing stage link refuses without a toast.
		uint v_uid = GameDataManager.GetSetting("booster.package.unlock.condition", true).v_uid;
		if (v_uid == 0)
		{
			return false;
		}
		StageDifficultyType difficulty = StageDifficultyType.SDT_HARD;
		GameDataManager.StageLinkItem stageLinkItem = GameDataManager.instance.GetStageLinkItem(v_uid, difficulty);
		if (stageLinkItem == null)
		{
			return false;
		}
		uint clearCount = stageLinkItem.GetClearCount();
		if (clearCount == 0)
		{
			// The toast appears only when the sub-stage and its stage both resolve, although its
			// text does not use them.
			if (showToast)
			{
				MsgSubStage subStage = GameDataManager.instance.GetSubStage(v_uid);
				if (subStage != null)
				{
					MsgStage stage = GameDataManager.instance.GetStage(subStage.stage);
					if (stage != null)
					{
						string text = StringTable.Get("ustr.package.support.unlock.condition");
						Toast.Show(text);
					}
				}
			}
			return false;
		}
		return true;
	}

	private void SelectSupport(int index)
	{
		if (index >= mOpenedNum)
		{
			// Tabs beyond mOpenedNum show a not-available toast and leave the selection unchanged.
			Toast.Show(StringTable.Get("ustr.dlg.user.info.setting.user.script.edit.not.available"));
			return;
		}
		if (ShowSequence[index])
		{
			ShowSequence[index] = false;
			NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString(START_SEQUENCE_UID[index]));
		}
		mElapsedTime = 1f;
		mSelectedIndex = index;
		Refresh();
	}

	public void OnBtnSupport0()
	{
		SelectSupport(0);
	}

	public void OnBtnSupport1()
	{
		SelectSupport(1);
	}

	public void OnBtnSupport2()
	{
		SelectSupport(2);
	}

	public void OnBtnSupport3()
	{
		SelectSupport(3);
	}

	private void LockBuyButton(bool bLock)
	{
		// Disables the colliders of all four tabs and the buy button, so the tab cannot change and
		// a second purchase cannot start while one is pending.
		for (int i = 0; i < mBtnSupporter.Length; i++)
		{
			mBtnSupporter[i].GetComponent<BoxCollider>().enabled = !bLock;
		}
		mBCBtnBuy.enabled = !bLock;
	}

	public void OnBtnBuy()
	{
		// Refusals here return before the lock at the end, so the buttons stay usable.
		if (!IsEnableToBuy())
		{
			return;
		}
		// The event may have ended since the last refresh; Refresh then drops the event state
		// instead of buying.
		if (mIsEvent[mSelectedIndex])
		{
			TimeSpan timeSpan = GameTime.GetDateTimeFromUnixTime((long)mExpireDate[mSelectedIndex]) - GameTime.DTServerUtcNow;
			if (timeSpan.TotalSeconds <= 0.0)
			{
				Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"));
				Refresh();
				return;
			}
		}
		MsgShopItem selectedItem = mSupportShopItem[mSelectedIndex];
		if (GameDataManager.instance.IsShopItemOpened(selectedItem, 0L))
		{
			mPurchasedShopItem = selectedItem;
			mPurchasedIndex = mSelectedIndex;
			// Guest accounts on iOS buying with cash get a warning first: confirm continues to the
			// purchase flow, the no choice opens the user profile, and cancel releases the lock.
			bool flag = SNSManager.LoggedInSNSType == AccountPlatformType.GUEST;
			flag = (flag && Application.platform == RuntimePlatform.IPhonePlayer);
			flag = (flag && selectedItem.price.type == PriceType.CASH);
			if (flag)
			{
				string text = StringTable.Get("str.shop.ios.guest.try.purchase.desc");
				string text2 = StringTable.Get("str.shop.ios.guest.try.purchase.desc.sub");
				string text3 = StringTable.Get("ustr.shop.ios.guest.try.purchase.btn.1");
				string text4 = StringTable.Get("ustr.shop.ios.guest.try.purchase.btn.2");
				DlgMessageBox dlgMessageBox = DlgMessageBox_GuestBuy.Create(text, text2, string.Empty).setOkButtonTitle(text3).setCancelButtonTitle(text4);
				dlgMessageBox.SetOnDialogMsg = delegate(string dlgMsg)
				{
					if (DlgMessageBox.IsPositiveMsg(dlgMsg))
					{
						LoadingPanel.Show(true);
						// An outstanding store transaction releases the lock and stops; otherwise
						// a purchase id is requested and OnPacketRspPurchaseId continues the flow.
						IAPManager.instance.CheckPendingTransaction(bCheckGuestAccount: true, delegate(bool hasPendingTransaction)
						{
							LoadingPanel.Hide();
							if (hasPendingTransaction)
							{
								LockBuyButton(bLock: false);
							}
							else
							{
								Client.instance.RequestPurchaseId(selectedItem.uid);
							}
						});
					}
					else if (dlgMsg.Equals(DlgMsgNo))
					{
						LobbyScene.ShowPanel = LobbyScene.PanelType.None;
						LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
						if (lobbyScene != null)
						{
							lobbyScene.OnBtnUserProfileByExternal();
						}
						LockBuyButton(bLock: false);
					}
					else if (DlgMessageBox.IsCancelMsg(dlgMsg))
					{
						LockBuyButton(bLock: false);
					}
				};
			}
			else if (selectedItem.price.type == PriceType.CASH || selectedItem.price.type == PriceType.KRW)
			{
				LoadingPanel.Show(true);
				IAPManager.instance.CheckPendingTransaction(bCheckGuestAccount: true, delegate(bool hasPendingTransaction)
				{
					LoadingPanel.Hide();
					if (hasPendingTransaction)
					{
						LockBuyButton(bLock: false);
					}
					else
					{
						Client.instance.RequestPurchaseId(selectedItem.uid);
					}
				});
			}
			else
			{
				// Other currencies ask for confirmation and then send a direct shop purchase; the
				// lock is released once the box is answered, whatever the choice.
				string str = Utils.ReplaceNewLine(StringTable.Get(selectedItem.name), " ");
				string title = string.Format(StringTable.Get("ustr.shop.buy.confirm"), str);
				DlgMessageBox dlgMessageBox2 = DlgMessageBox.CreateBuyBox(title, string.Empty, str, selectedItem, DlgMessageBox.MsgBoxType.CancelableBuy);
				dlgMessageBox2.SetOnDialogMsg = delegate(string msg)
				{
					if (DlgMessageBox.IsPositiveMsg(msg))
					{
						Client.instance.RequestShopPurchase(selectedItem.uid, 1, 0uL, null, IngameShopType.NORMAL);
					}
					LockBuyButton(bLock: false);
				};
			}
		}
		else
		{
			// An item that is not open shows the time-exceeded message and releases the lock when
			// it is closed.
			DlgMessageBox dlgMessageBox3 = DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.time.exceed"), DlgMessageBox.MsgBoxType.Confirm);
			if (dlgMessageBox3 != null)
			{
				dlgMessageBox3.SetOnDialogMsg = delegate
				{
					LockBuyButton(bLock: false);
				};
			}
		}
		// Runs after the dialogs and requests above have been started; their callbacks and the
		// packet handlers release it.
		LockBuyButton(bLock: true);
	}

	public virtual void OnBtnRetrieve()
	{
		Application.OpenURL(TelnezoRpg.MonoBehaviourSingleton<UDWManager>.instance.CancelUrl);
	}

	public void OnPacketRspPurchaseId(HttpResponseCode httpCode, Protocol.Result resCode, RspPurchaseId rsp)
	{
		if (!Check.IsRspOk(httpCode, resCode))
		{
			// Failures release the lock before the ownership check, so a failed response releases
			// the buttons even if it belongs to another item.
			LockBuyButton(bLock: false);
		}
		if (!base.gameObject.activeSelf || rsp == null || mPurchasedShopItem == null || rsp.shop_item_uid != mPurchasedShopItem.uid)
		{
			return;
		}
		if (Check.IsRspOk(httpCode, resCode))
		{
			MsgShopItem shopItem = GameDataManager.instance.GetShopItem(rsp.shop_item_uid);
			// On success the lock stays until the store reports a result, and the purchase uses
			// the server-issued purchase id.
			IAPManagerDelegate.SetOnPurchaseResult = delegate
			{
				LockBuyButton(bLock: false);
			};
			IAPManager.instance.Purchase(shopItem, rsp.purchase_id);
		}
		else
		{
			if (resCode == Protocol.Result.BOOSTER_PACKAGE_ERROR_CODE_UNLOCK_CONDITION_NOT_MET)
			{
				// A failed unlock condition triggers a Refresh instead of an error dialog.
				Refresh();
			}
			else if (resCode == Protocol.Result.SHOP_ERROR_CODE_EVENT_PERIOD_EXPIRED)
			{
				DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.time.exceed"), DlgMessageBox.MsgBoxType.Confirm);
			}
			else
			{
				Utils.ShowCommonErrorDialog(resCode);
			}
			// Clearing the pending item makes later responses for it fall through the ownership
			// check.
			mPurchasedShopItem = null;
		}
	}

	private void CreateMessageBand(List<MsgUserGift> giftList, bool main = true)
	{
		DlgMessageBand dlgMessageBand = Create<DlgMessageBand>(false, null);
		if (!(dlgMessageBand != null))
		{
			return;
		}
		GameObject original = ResourceManager.instance.Load("UI/Lobby/PackageShop/PackageReward_Icon_with_effect", null, null) as GameObject;
		GameObject gameObject = UnityEngine.Object.Instantiate(original);
		PackageReward_Icon_with_effect component = gameObject.GetComponent<PackageReward_Icon_with_effect>();
		if (!(gameObject != null) || !(component != null) || giftList == null || giftList.Count <= 0)
		{
			return;
		}
		string title = string.Empty;
		string message = string.Empty;
		MsgUserGift msgUserGift = null;
		// The main band shows the package name with the first gift; with more than one gift,
		// closing it opens a second band for giftList[1], so at most two gifts are announced.
		if (main)
		{
			title = Utils.ReplaceNewLine(StringTable.Get(mSupportShopItem[mPurchasedIndex].name), " ");
			message = StringTable.Get("ustr.package.popup.15days.reward.obtained1");
			msgUserGift = giftList[0];
			if (giftList.Count > 1)
			{
				dlgMessageBand.SetOnDialogMsg = delegate
				{
					CreateMessageBand(giftList, main: false);
				};
			}
		}
		else
		{
			MsgUserGift msgUserGift2 = giftList[1];
			title = Utils.ReplaceNewLine(StringTable.Get("ustr.package.popup.15days.reward.title"), " ");
			string text = string.Empty;
			MsgItem item = GameDataManager.instance.GetItem(msgUserGift2.gift_uid);
			MsgMonster monster = GameDataManager.instance.GetMonster(msgUserGift2.gift_uid, true);
			// The gift name comes from the currency special uid first, then from the item name,
			// then from the monster name, and is otherwise empty.
			text = StringHelper.ToCurrencyFromSpecialUID(msgUserGift2.gift_uid);
			if (string.IsNullOrEmpty(text))
			{
				text = ((item == null) ? ((monster != null) ? StringTable.Get(monster.name) : string.Empty) : StringTable.Get(item.name));
			}
			message = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), msgUserGift2.gift_amount, text);
			msgUserGift = msgUserGift2;
		}
		component.SetData(msgUserGift);
		dlgMessageBand.SetData(title, message, gameObject, false);
		SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation, 0f, false);
	}

	public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Protocol.Result resCode, RspShopPurchase rspPurchase)
	{
		if (!base.gameObject.activeSelf || rspPurchase == null)
		{
			return;
		}
		// Any response arriving while the dialog is active releases the lock, even one for another
		// item.
		LockBuyButton(bLock: false);
		if (mPurchasedShopItem == null || rspPurchase.shop_item_uid != mPurchasedShopItem.uid)
		{
			return;
		}
		if (Check.IsRspOk(httpCode, resCode))
		{
			MsgShopItem shopItem = GameDataManager.instance.GetShopItem(rspPurchase.shop_item_uid);
			if (shopItem != null)
			{
				// Incremented locally up to the limit so the Complete overlay can appear at once;
				// UpdateEvent overwrites it from user shop meta whenever that meta is present.
				if (mPurchaseMaxCount[mPurchasedIndex] > mPurchasedCount[mPurchasedIndex])
				{
					mPurchasedCount[mPurchasedIndex]++;
				}
				NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString(PURCHASE_SEQUENCE_UID[mPurchasedIndex]), delegate
				{
					// CreateMessageBand reads mPurchasedIndex, so the index is reset only after
					// the band is built.
					CreateMessageBand(rspPurchase.user_gift);
					mPurchasedIndex = -1;
				});
			}
			Refresh();
		}
		else if (mPurchasedShopItem.price.type != PriceType.CASH)
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	public void OnPacketUserShopItemBundle(HttpResponseCode httpCode, Protocol.Result resCode, RspUserShopItemBundle rsp)
	{
		// Successful bundle data, including the reply to the monthly reset request, redraws the
		// dialog with the new counts.
		if (Check.IsRspOk(httpCode, resCode))
		{
			Refresh();
		}
	}
}
