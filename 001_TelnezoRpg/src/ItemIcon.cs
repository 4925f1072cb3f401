/*
 * Shows an item icon sprite with a caption label. The uid-based overloads look up the item
 * definition, choose an atlas, sprite and text, and then pass them to the first SetData.
 */
using UnityEngine;

public class ItemIcon : MonoBehaviour {
	UISprite			mIconReward;
	UILabel				mIconTxt;

	void Awake( ) {
		mIconReward			= transform.Find("Reward").GetComponent<UISprite>();
		mIconTxt			= transform.Find("Txt").GetComponent<UILabel>();
	}

	public void SetData(string atlasName, string spriteName, string iconText, Vector3 localScale) {
		if (mIconReward != null && mIconTxt != null) {
			// An empty caption leaves the label's previous text in place.
			if (string.IsNullOrEmpty(iconText) == false) {
				mIconTxt.text = iconText;
			}

			mIconReward.atlas = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.LoadUIAtlas(atlasName);
			mIconReward.spriteName = spriteName;
			// The sprite is first resized to its native pixel size, so localScale multiplies that
			// size rather than an earlier one.
			mIconReward.MakePixelPerfect();

			mIconReward.transform.localScale = localScale;
		}
	}

	/// <summary>The owned item's icon with its count.</summary>
	public void SetData(Protocol.MsgUserItem userItem, Vector3 localScale) {
		Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(userItem.item_uid);
		// If the item definition is missing, the sprite name is empty but the count still shows.
		SetData("UIAtlas/_common", item != null ? item.icon : string.Empty, userItem.item_count.ToString(), localScale);
	}

	/// <summary>The item's icon (food in its own atlas) at the given scale; the text stays.</summary>
	public void SetData(uint itemUid, float scale) {
		Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(itemUid);
		if (item == null) {
			return;
		}
		string atlasName = item.type == Protocol.MsgItem.ItemType.Food ? "UIAtlas/_icon_food" : "UIAtlas/_common";
		SetData(atlasName, item.icon, string.Empty, new Vector3(scale, scale, 1f));
	}

	public void ShowIcon(bool bShow) {
		// SetActive is called only when the active state actually changes.
		if (bShow != this.gameObject.activeSelf) {
			this.gameObject.SetActive(bShow);
		}
	}
}
