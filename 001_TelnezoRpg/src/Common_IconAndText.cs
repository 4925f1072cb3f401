using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A small icon with its text below ("Icon", "Txt"), placed in message boxes and lists.
/// </summary>
public class Common_IconAndText : MonoBehaviour
{
	/// <summary>The icon's sprite from that atlas, scaled.</summary>
	public void SetAtlasIcon(string atlasPath, string spriteName, Vector2 scale)
	{
		UISprite icon = transform.Find("Icon").GetComponent<UISprite>();
		icon.atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
		icon.spriteName = spriteName;
		icon.transform.localScale = new Vector3(scale.x, scale.y, 1f);
	}

	public void SetText(string text)
	{
		transform.Find("Txt").GetComponent<UILabel>().text = text;
	}

	/// <summary>Centres the text under the icon.</summary>
	public void SetTextCenter()
	{
		Transform txt = transform.Find("Txt");
		txt.localPosition = new Vector3(0f, txt.localPosition.y, txt.localPosition.z);
	}
}
