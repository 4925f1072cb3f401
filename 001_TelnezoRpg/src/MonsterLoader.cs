using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Loads what shows a monster: its model by its resource name (a copy placed in the scene), and its icon on
/// the sprite of an object.
/// </summary>
public static class MonsterLoader
{
	private const string MonsterIconAtlas = "UIAtlas/_icon_monster";

	/// <summary>A copy of the monster's model named after its resource, or null when there is no model.</summary>
	public static GameObject LoadMonster(string resourceName, MonsterStatWeightType swt)
	{
		GameObject prefab = ResourceManager.instance.Load("Monster/" + resourceName) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.name = resourceName;
		return go;
	}

	/// <summary>The monster's large icon on the texture of an object (its art under "MonsterLargeIcon/", by resource name).</summary>
	public static void SetMonsterLargeIcon(string resourceName, MonsterStatWeightType statWeight, GameObject go)
	{
		go.GetComponent<UITexture>().mainTexture = ResourceManager.instance.Load("MonsterLargeIcon/" + resourceName) as Texture;
	}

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
