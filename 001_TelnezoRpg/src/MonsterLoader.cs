using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Loads what shows a monster. SetMonsterIcon puts a monster's icon on the sprite of an object.
/// </summary>
public class MonsterLoader
{
	private const string MonsterIconAtlas = "UIAtlas/_icon_monster";

	/// <summary>The icon's sprite is the monster's resource name; the stat weight keeps the prefab's frame.</summary>
	public static void SetMonsterIcon(string resourceName, MonsterStatWeightType statWeight, GameObject go, bool pixelPerfect = true)
	{
		UISprite sprite = go.GetComponent<UISprite>();
		sprite.atlas = ResourceManager.instance.LoadUIAtlas(MonsterIconAtlas);
		sprite.spriteName = resourceName;
		if (pixelPerfect)
		{
			sprite.MakePixelPerfect();
		}
	}
}
