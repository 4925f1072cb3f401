using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>Loads a monster's model by its resource name and places a copy of it in the scene.</summary>
public static class MonsterLoader
{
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
}
