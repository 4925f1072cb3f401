using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The reward a festival's summon gave: its name and amount, its icon, and the texts of the given
/// keys (an empty key leaves its text empty).
/// </summary>
public class DlgGachaShop_FestivalReward : Dialog
{
	public static string Path = "UI/Lobby/GachaShop/Festival/DlgGachaShop_FestivalReward";

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnOk", "OnBtnClose");
	}

	public void SetData(MsgUserGift reward, string descKey, string subDescKey)
	{
		RewardUIHelper helper = new RewardUIHelper();
		helper.Set(reward);
		string prefabName = string.Empty, atlasName = string.Empty, spriteName = string.Empty, iconText = string.Empty, itemName = string.Empty;
		Vector3 scale = Vector3.one;
		helper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref scale, ref itemName);

		UISprite icon = GetDialogChild("Contents/Icon").GetComponent<UISprite>();
		icon.atlas = ResourceManager.instance.LoadUIAtlas(atlasName);
		icon.spriteName = spriteName;
		GetDialogChild("Contents/Name").GetComponent<UILabel>().text = string.Format("{0} x{1}", itemName, reward.gift_amount);
		GetDialogChild("Contents/Desc").GetComponent<UILabel>().text = string.IsNullOrEmpty(descKey) ? string.Empty : StringTable.Get(descKey);
		GetDialogChild("Contents/SubDesc").GetComponent<UILabel>().text = string.IsNullOrEmpty(subDescKey) ? string.Empty : StringTable.Get(subDescKey);
	}
}
