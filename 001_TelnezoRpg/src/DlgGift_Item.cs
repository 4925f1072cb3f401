/*
 * Shows one gift entry in a gift list and handles its receive button. Awake caches child
 * components by fixed paths, and Start binds the BtnReceive button to OnBtnReceive. SetData stores
 * the gift in mUserGift, the state every other method reads, and then calls Refresh. Refresh fills
 * the sender icon, then the message text, then the reward area. Before asking the server to
 * receive a gift, OnBtnReceive checks monster inventory room for instant monsters and item caps
 * for wallet gifts.
 */
using Clover;
using Protocol;
using System;
using System.Linq;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Gift item.
/// </summary>
public class DlgGift_Item : MonoBehaviour
{
	/// <summary>
	/// Cached components
	/// </summary>
	private MsgUserGift		mUserGift;

	/// <summary>
	/// UpdateProfile shows only one of these two icon objects at a time, chosen by the gift's
	/// sender type.
	/// </summary>
	private UISprite		mSpUserImg;
	private Transform		mTrMonsterImg;

	private UILabel			mLbTxtAmount;
	private UISprite		mSpImgType;
	private Transform		mTrMonsterItemReward;

	private UILabel			mLbTxtTime;
	private UILabel			mLbTxtMsg;

	/// <summary>
	/// Function: Awake
	/// </summary>
	void Awake()
	{
		// Transform.Find returns null for a missing child, so renaming any of these prefab
		// children makes GetComponent throw here.
		this.mSpUserImg = this.transform.Find("Icon/User").GetComponent<UISprite>();
		this.mTrMonsterImg = this.transform.Find("Icon/Monster").GetComponent<Transform>();

		this.mLbTxtAmount = this.transform.Find("Gift/TxtAmount").GetComponent<UILabel>();
		this.mSpImgType = this.transform.Find("Gift/ImgType").GetComponent<UISprite>();
		// Only the Transform is kept; UpdateGiftDetail fetches the MonsterItem component from it
		// on each refresh.
		this.mTrMonsterItemReward = this.transform.Find("Gift/MonsterItem_Reward");

		this.mLbTxtTime = this.transform.Find("Gift/TxtTime").GetComponent<UILabel>();

		this.mLbTxtMsg = this.transform.Find("TxtMsg").GetComponent<UILabel>();
	}

	/// <summary>
	/// Function: Start
	/// </summary>
	void Start()
	{
		// The handler is named by a string, so this text must match the OnBtnReceive method name.
		this.SetBtnHandler("BtnReceive", "OnBtnReceive");
	}

	/// <summary>
	/// Sets the data.
	/// </summary>
	/// <param name="gift">User gift.</param>
	public void SetData(MsgUserGift gift)
	{
		this.mUserGift = gift;
		// Calling SetData again with another gift redraws the same object, so a list can reuse one
		// item for many gifts.
		this.Refresh();
	}

	/// <summary>
	/// Refresh this instance.
	/// </summary>
	public void Refresh()
	{
		// A gift must be set before Refresh runs, because UpdateMessage reads
		// mUserGift.sender_type without a null check.
		this.UpdateProfile();
		this.UpdateMessage();
		this.UpdateGiftDetail();
	}

	/// <summary>
	/// Updates the profile.
	/// </summary>
	private void UpdateProfile()
	{
		// NOTE: 타입을 확장하여도 변경영향을 최소화 하기 위하여 보내준경우와 비교하도록 하였다.
		//       예) UserGift.SenderType.USER 의 타입은 UserSpriteIcon, SENDER 타입은 MonsterSpriteIcon	
		if (this.mUserGift == null)
		{
			return;
		}

		string iconProfileString = string.Empty;

		// Set Active
		NGUITools.SetActive(this.mSpUserImg.gameObject, this.mUserGift.sender_type == MsgUserGift.GiftSenderType.USER);
		// The monster icon takes the opposite state of the user sprite, so any sender type other
		// than USER shows the monster icon.
		NGUITools.SetActive(this.mTrMonsterImg.gameObject, !this.mSpUserImg.gameObject.activeSelf);

		switch (this.mUserGift.sender_type)
		{
		case MsgUserGift.GiftSenderType.USER:
			{
				// sender가 user인 경우 userDataMangement에서 user 찾아 사용
				MsgFriend friend = UserDataManager.instance.GetFriend(this.mUserGift.sender_id);
				// If the friend is not found, the sprite keeps the name it already had, for
				// example from a gift shown earlier in this item.
				if (friend != null)
				{
					this.mSpUserImg.spriteName = StringHelper.GetProfileIconName(friend.user_profile_icon_uid, friend.char_type, friend.skin_type);
				}
			}
			break;

		case MsgUserGift.GiftSenderType.SENDER:
			{
				// sender가 gamedata인 경우 GameDataManagement에서 sender info를 찾아 사용
				MsgGiftSender giftSender = GameDataManager.instance.GetGiftSender(this.mUserGift.sender_id);
				if (giftSender != null)
				{
					MonsterLoader.SetMonsterIcon(giftSender.icon, MonsterStatWeightType.CENTER, this.mTrMonsterImg.gameObject, false);
				}
			}
			break;
		}
	}

	/// <summary>
	/// Updates the message.
	/// </summary>
	private void UpdateMessage()
	{
		// For sender types other than USER and SENDER, both strings stay empty and the label ends
		// up empty unless the gift has a custom message.
		string senderName = string.Empty;
		string msgTemplateString = string.Empty;

		switch (this.mUserGift.sender_type)
		{
		case MsgUserGift.GiftSenderType.USER:
			{
				// sender가 user인 경우 userDataMangement에서 user 찾아 사용
				MsgFriend friend = UserDataManager.instance.GetFriend(this.mUserGift.sender_id);
				if (friend != null)
				{
					senderName = friend.name;
				}
				else
				{
					// 없으면 Unknown
					senderName = StringTable.Get("ustr.friend.unknown");
				}

				// For a user sender, msg_template goes straight to StringTable.Get, while the
				// SENDER branch first looks it up as a gift template.
				msgTemplateString = StringTable.Get(this.mUserGift.msg_template);

			}
			break;

		case MsgUserGift.GiftSenderType.SENDER:
			{
				// sender가 sender인 경우 GameDataManagement에서 찾아 사용
				MsgGiftSender giftSender = GameDataManager.instance.GetGiftSender(this.mUserGift.sender_id);
				MsgGiftTemplate giftTemplate = GameDataManager.instance.GetGiftTemplate(this.mUserGift.msg_template);
			
				senderName = (giftSender != null) ? StringTable.Get(giftSender.name) : "GM";
				// If both the sender and the template are missing, the label reads "A gift from GM
				// has Arrived."
				msgTemplateString = (giftTemplate != null) ? StringTable.Get(giftTemplate.msg) : "A gift from {0} has Arrived.";
			}
			break;
		}

		if (senderName != null)
		{
			// string.Format throws if the template uses any placeholder beyond {0}.
			this.mLbTxtMsg.text = string.Format(msgTemplateString, senderName); 
		}
		else
		{
			this.mLbTxtMsg.text = msgTemplateString; 
		}

		if (this.mUserGift != null && !System.String.IsNullOrEmpty(this.mUserGift.custom_msg))
		{
			// A non-empty custom_msg replaces the formatted text entirely.
			this.mLbTxtMsg.text = this.mUserGift.custom_msg;	// 커스텀 메세지 있는 경우 출력
		}

		this.mLbTxtMsg.ShrinkContentWithHeight(90f);
	}

	/// <summary>
	/// Updates the gift detail.
	/// </summary>
	private void UpdateGiftDetail()
	{
		if (this.mUserGift == null)
		{
			return;
		}

		uint giftUid = this.mUserGift.gift_uid;
		uint giftAmount = this.mUserGift.gift_amount;
		ulong expireDate = this.mUserGift.expire_date;

		// Set Time
		string timeString = StringHelper.ExpireDateString(expireDate);
		this.mLbTxtTime.text = timeString;
		
		// RewardUIHelper 초기화
		string prefabPath	= "UI/Common/Common_SmallIconAndText";
		string atlasPath	= "UIAtlas/_common";

		string spriteName	= string.Empty;
		string textString	= string.Empty;
		Vector3 spriteScale	= Vector3.one;
		RewardUIHelper helper = new RewardUIHelper();
		helper.Set(this.mUserGift);
		helper.Fill(ref prefabPath, ref atlasPath, ref spriteName, ref textString, ref spriteScale);

		// Monster gifts show the MonsterItem view and hide the type sprite, and every other type
		// does the reverse. The amount label is set in both cases.
		if (this.mUserGift.gift_type == MsgUserGift.GiftType.INSTANT_MONSTER || this.mUserGift.gift_type == MsgUserGift.GiftType.CUSTOM_MONSTER)
		{
			// Monster Item 출력
			NGUITools.SetActive(this.mTrMonsterItemReward.gameObject, true);
			NGUITools.SetActive(this.mSpImgType.gameObject, false);

			MonsterItem monsterItem	= this.mTrMonsterItemReward.GetComponent<MonsterItem>();

			// 케릭터 정보가 있는 경우 설정하여 호출
			MonsterStatWeightType statWeight = MonsterStatWeightType.CENTER;
			if (this.mUserGift.instant_monster_meta != null)
			{
				// The stat weight stays CENTER unless the gift carries instant monster meta.
				statWeight = this.mUserGift.instant_monster_meta.stat_weight_type;
			}

			// Here gift_uid must name an existing monster, because born_grade is read from the
			// result without a null check.
			MsgMonster monster = GameDataManager.instance.GetMonster(giftUid);

			MsgUserMonster displayMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, statWeight);

			// The last flag is true only for CUSTOM_MONSTER gifts.
			monsterItem.SetData(displayMonster, false, false, (this.mUserGift.gift_type == MsgUserGift.GiftType.CUSTOM_MONSTER));
		}
		else
		{
			// Reward 출력
			NGUITools.SetActive(this.mTrMonsterItemReward.gameObject, false);
			NGUITools.SetActive(this.mSpImgType.gameObject, true);

			this.mSpImgType.atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
			this.mSpImgType.spriteName = spriteName;
			this.mSpImgType.MakePixelPerfect();
			// The scale is applied after MakePixelPerfect, so the value from Fill is the one that
			// stays.
			this.mSpImgType.transform.localScale = spriteScale;
		}
		this.mLbTxtAmount.text = textString;
	}

	#region UI EventHandling
	/// <summary>
	/// 받기 버튼의 이벤트 핸들러.
	/// </summary>
	private void OnBtnReceive()
	{
		// An INSTANT_MONSTER gift without instant_monster_meta sends no request and shows nothing.
		if (this.mUserGift.gift_type == MsgUserGift.GiftType.INSTANT_MONSTER)
		{
			if (this.mUserGift.instant_monster_meta != null)
			{
				// Asks whether the monster inventory has room for one more monster.
				if (UserDataManager.instance.IsMonsterInvenAvailable(1)) // +1 means reward monster
				{
					Client.instance.RequestReceiveUserGift(this.mUserGift.id);
				}
				else
				{
					Utils.ShowMaxOrExtendMonsterInvenDialog(string.Empty, null);
				}
			}
		}
		else
		{
			// For the three wallet types, the request is sent only when checkRetainExceed returns
			// true.
			if (this.mUserGift.gift_type == MsgUserGift.GiftType.WALLET_FILD 
			    || this.mUserGift.gift_type == MsgUserGift.GiftType.WALLET_BALL 
			    || this.mUserGift.gift_type == MsgUserGift.GiftType.WALLET_FOOD)
			{
				// wallet gift 의 경우 client 에서 한계치 검사
				if (this.checkRetainExceed(mUserGift.gift_uid, mUserGift.gift_amount))
					Client.instance.RequestReceiveUserGift(this.mUserGift.id);
			}
			else
			{
				Client.instance.RequestReceiveUserGift(this.mUserGift.id);				
			}
		}
	}
	#endregion

	/// <summary>
	/// A true result means receiving is allowed. A false result means the cap would be exceeded and
	/// an error dialog has already been shown. An item id with no entry in game data returns true.
	/// </summary>
	private bool checkRetainExceed(uint gift_uid, uint amount)
	{
		MsgItem item = GameDataManager.instance.GetItem(gift_uid);
		if(item != null)
		{
			uint curamount = 0;
			MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(item.uid);
			if (userItem != null)
				curamount = userItem.item_count;

			// The cap is exceeded only when the sum is strictly greater than it. For example, with
			// a cap of 100 and 95 held, an amount of 5 passes, while an amount of 10 gives 105 and
			// fails.
			if(GameDataManager.instance.GetMaxFromItemType(item.type) < (amount + curamount))
			{
				Utils.ShowCommonErrorDialog(Result.FAIL_INVALID_FULLNESS);
				return false;
			}
		}	
		return true;
	}
}
