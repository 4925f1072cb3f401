/*
 * Binds one costume collection to a list cell. SetData stores the collection and its type, and
 * Refresh shows either the general banner with a loaded texture or the NPC banner, then fills the
 * title, subtitle and badge. The badge shows the strongest shop mark among the collection's
 * costumes that are inside their buy period. Start routes clicks to OnBtnClick, which passes the
 * cell and its collection to SetOnBtnSelect. SetEffectDelay gives the cell's glass sprite
 * animation a start delay and shows the effect root.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgCostumeShop_Collection_Item : MonoBehaviour
{
	public enum Type
	{
		General,
		Npc,
	}

	public delegate bool OnDeleBtnSelect(DlgCostumeShop_Collection_Item selectedItem, MsgMonsterCostumeCollection collection);
	/// <summary>
	/// The default handler does nothing and returns false, so OnBtnClick can call it without a null
	/// check until an owner assigns one.
	/// </summary>
	public OnDeleBtnSelect SetOnBtnSelect = (DlgCostumeShop_Collection_Item selectedItem, MsgMonsterCostumeCollection collection) => { return false; };

	MsgMonsterCostumeCollection mMsgMonsterCostumeCollection;
	Type _type;

	#region private function

	private void Start()
	{
		this.SetBtnHandlerForSelf("OnBtnClick");
	}

	#endregion

	public void SetData(MsgMonsterCostumeCollection collection, Type type = Type.General)
	{
		mMsgMonsterCostumeCollection = collection;
		_type = type;
		Refresh();
	}

	#region refresh

	private void Refresh()
	{
		Transform generalRoot = transform.Find("Banner/General");
		Transform npcRoot = transform.Find("Banner/NPC");

		if (_type == Type.Npc)
		{
			NGUITools.SetActive(generalRoot.gameObject, false);
			NGUITools.SetActive(npcRoot.gameObject, true);
			RefreshNpc();
		}
		else
		{
			NGUITools.SetActive(generalRoot.gameObject, true);
			NGUITools.SetActive(npcRoot.gameObject, false);
			// The general layout also loads the banner texture. The NPC layout skips it because
			// its banner root holds no texture.
			RefreshCosutme();
		}

	}

	void RefreshNpc()
	{
		UpdateDesc();
		UpdateBadge();
	}

	void RefreshCosutme()
	{
		UpdateIcon();
		UpdateDesc();
		UpdateBadge();
	}

	private void UpdateIcon()
	{
		UITexture texBanner = transform.Find("Banner/General/Texture").GetComponent<UITexture>();

		// The banner field also serves as a texture name under UI/Costume.
		string path = string.Format("UI/Costume/{0}", mMsgMonsterCostumeCollection.collection_banner);
		texBanner.mainTexture = ResourceManager.instance.Load(path, typeof(Texture)) as Texture;
	}

	private void UpdateDesc()
	{
		UILabel lblTitle = transform.Find("Contents/Title").GetComponent<UILabel>();
		string titleText = string.Empty;
		// A string id of zero means no text, so the label is cleared instead of looked up. The
		// subtitle below follows the same rule.
		if (mMsgMonsterCostumeCollection.name != 0)
		{
			titleText = StringTable.Get(mMsgMonsterCostumeCollection.name);
		}
		lblTitle.text = titleText;

		UILabel lblSubTitle = transform.Find("Contents/SubTitle").GetComponent<UILabel>();
		string subTitleText = string.Empty;
		if (mMsgMonsterCostumeCollection.desc2 != 0)
		{
			subTitleText = StringTable.Get(mMsgMonsterCostumeCollection.desc2);
		}
		lblSubTitle.text = subTitleText;
	}

	private void UpdateBadge()
	{
		Transform badgeTr = transform.Find("Contents/Badge");
		UISprite spSprite = badgeTr.Find("Sprite").GetComponent<UISprite>();
		UILabel lblLabel = badgeTr.Find("Label").GetComponent<UILabel>();

		MsgShopItem.MarkType markType = GetHighPriorityMarkType(mMsgMonsterCostumeCollection);
		// The badge is hidden for MarkType.None, but its sprite and label are still set from that
		// mark.
		NGUITools.SetActive(badgeTr.gameObject, MsgShopItem.MarkType.None != markType);
		spSprite.spriteName = StringHelper.GetShopItemMarkTypeSpriteName(markType);
		lblLabel.text = StringHelper.GetShopItemMarkTypeString(markType);
	}

	/// <summary>
	/// Priority runs On_Sale, then Hot, then New: Hot never replaces On_Sale, and New is taken only
	/// while no mark is set yet. For example, costumes marked New, Hot and New give Hot. Missing
	/// bundles or costumes, and costumes outside their buy period, are skipped.
	/// </summary>
	MsgShopItem.MarkType GetHighPriorityMarkType(MsgMonsterCostumeCollection costumeCollection)
	{
		MsgShopItem.MarkType resultMarkType = MsgShopItem.MarkType.None;

		List<uint> costumeList = costumeCollection.monster_costume_bundle_uids;
		foreach (uint bundleUid in costumeList)
		{
			MsgMonsterCostumeBundle bundle = GameDataManager.instance.GetCostumeBundle(bundleUid);
			if (null == bundle)
			{
				continue;
			}

			foreach (uint costumeUid in bundle.costum_item_uids)
			{
				MsgMonsterCostume costume = GameDataManager.instance.GetMonsterCostume(costumeUid);
				if (null == costume)
				{
					continue;
				}

				if (!FSCostumShop_Item.IsValidBuyPeriod(costume))
				{
					continue;
				}

				MsgShopItem.MarkType markType = costume.mark;
				if (MsgShopItem.MarkType.On_Sale == markType)
				{
					resultMarkType = MsgShopItem.MarkType.On_Sale;
					// Ends only the inner loop: later bundles are still scanned, and a later Hot
					// does not replace On_Sale.
					break;
				}
				else if (MsgShopItem.MarkType.Hot == markType && MsgShopItem.MarkType.On_Sale != resultMarkType)
				{
					resultMarkType = MsgShopItem.MarkType.Hot;
				}
				else if (MsgShopItem.MarkType.New == markType && MsgShopItem.MarkType.None == resultMarkType)
				{
					resultMarkType = MsgShopItem.MarkType.New;
				}
			}
		}

		return resultMarkType;
	}

	/// <summary>
	/// The delay is set before the effect root is activated, so the animation starts with that
	/// delay.
	/// </summary>
	public void SetEffectDelay(float startDelay)
	{
		UI2DSpriteAnimation spriteAni = transform.Find("UI_Costume_01A/Glass_Sprite").GetComponent<UI2DSpriteAnimation>();
		spriteAni.delay = startDelay;

		Transform effectRoot = transform.Find("UI_Costume_01A");
		NGUITools.SetActive(effectRoot.gameObject, true);
	}

	#endregion

	#region UI callback
	void OnBtnClick()
	{
		SetOnBtnSelect(this, mMsgMonsterCostumeCollection);
	}
	#endregion
}
