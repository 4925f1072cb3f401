using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A package's reward as a message band shows it: the reward's icon and amount over its effect. It shows a
/// quest's reward, else a gift.
/// </summary>
public class PackageReward_Icon_with_effect : MonoBehaviour
{
	public void SetData(MsgUserGift gift)
	{
		SetData(null, gift);
	}

	public void SetData(MsgQuest quest, MsgUserGift gift)
	{
		RewardUIHelper helper = new RewardUIHelper();
		if (quest != null)
		{
			helper.Set(quest);
		}
		else
		{
			helper.Set(gift);
		}
		string prefabName = string.Empty, atlasName = string.Empty, spriteName = string.Empty, amount = string.Empty;
		Vector3 scale = Vector3.one;
		helper.Fill(ref prefabName, ref atlasName, ref spriteName, ref amount, ref scale);

		UISprite icon = transform.Find("Icon").GetComponent<UISprite>();
		icon.atlas = ResourceManager.instance.LoadUIAtlas(atlasName);
		icon.spriteName = spriteName;
		icon.transform.localScale = scale;
		transform.Find("TxtAmount").GetComponent<UILabel>().text = amount;
	}
}
