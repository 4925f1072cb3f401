using System;
using System.Collections;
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
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
		go.name = resourceName;
		return go;
	}

	/// <summary>A copy of the model (the costume's while it wears one) placed there, or null when there is no model.</summary>
	public static GameObject LoadMonster(string resourceName, MonsterStatWeightType swt, Vector3 position, Quaternion rotation, MsgMonsterCostume costume, bool active)
	{
		GameObject go = LoadMonster(ModelName(resourceName, costume), swt);
		if (go != null)
		{
			go.transform.position = position;
			go.transform.rotation = rotation;
			go.SetActive(active);
		}
		return go;
	}

	/// <summary>Loads the model (as LoadMonster) over frames, then hands it to done (null when there is none).</summary>
	public static IEnumerator LoadMonsterAsync(string resourceName, MonsterStatWeightType swt, Vector3 position, Quaternion rotation, MsgMonsterCostume costume, Action<GameObject> done)
	{
		UnityEngine.Object prefab = null;
		yield return ResourceManager.instance.LoadAsync(MonsterPrefabName(resourceName, costume), typeof(GameObject), o => prefab = o);
		done(prefab != null ? LoadMonster(resourceName, swt, position, rotation, costume, true) : null);
	}

	/// <summary>How a monster of that stat weight is born: special ones have their own loader.</summary>
	public class LoaderData
	{
		public enum MonsterBornType
		{
			NORMAL,
			SPECIAL,
		}
	}

	public static LoaderData.MonsterBornType ConvertToBornType(MonsterStatWeightType swt)
	{
		return swt == MonsterStatWeightType.Special ? LoaderData.MonsterBornType.SPECIAL : LoaderData.MonsterBornType.NORMAL;
	}

	/// <summary>The model's name: the monster's resource, or the costume's texture name while it wears one.</summary>
	private static string ModelName(string resourceName, MsgMonsterCostume costume)
	{
		return costume != null ? costume.texture_name : resourceName;
	}

	/// <summary>The model's prefab.</summary>
	public static string MonsterPrefabName(string resourceName, MsgMonsterCostume costume)
	{
		return "Monster/" + ModelName(resourceName, costume);
	}

	public static string MonsterLoaderName(string resourceName, MsgMonsterCostume costume)
	{
		return "MonsterLoader/" + ModelName(resourceName, costume);
	}

	public static string SpecialMonsterLoaderName(string resourceName, MsgMonsterCostume costume)
	{
		return "MonsterLoader/Special/" + ModelName(resourceName, costume);
	}

	/// <summary>The battle settings of the monster's base resource (the costume's base texture while it wears one).</summary>
	public static string MonsterBattleSettingName(string baseResourceName, MsgMonsterCostume costume)
	{
		return "MonsterBattleSetting/" + (costume != null ? costume.base_texture_name : baseResourceName);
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
