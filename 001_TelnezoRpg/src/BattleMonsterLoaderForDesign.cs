/*
 * Builds placeholder battle teams from monster resource names for design checks. When
 * checkMonsterByIndex is set, Start collects the distinct resource names in the order given by
 * GetMonsterListOrdeyByDictionary. PrevMonster and NextMonster then step checkMonsterStartIdx
 * through that list, and GetOurTeam returns a one-monster team for the current name. Otherwise
 * both teams come from the inspector arrays ourTeam and enemyTeam. GetTeam matches each name
 * against MonsterMap and gives every match the same fixed test stats.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

public class BattleMonsterLoaderForDesign : MonoBehaviour {

	public bool							enableForceLoad;
public bool							enableCapture;
	public bool							disablePooling;

	public bool							checkMonsterByIndex;
	public int							checkMonsterStartIdx;

	public bool							checkAnimation;

	public bool							checkStatusEffect;

	public string[] 		ourTeam 				= new string[4];
	public string[] 		enemyTeam 				= new string[4];

	List<string>			mMonsterList			= new List<string>();
	
	//-------------------------------------------------

	public string CurrentCustomMonsterPrefabName {
		get {
			// Start must have filled mMonsterList with checkMonsterByIndex set. An empty list or
			// an out-of-range index makes this indexer throw.
			return mMonsterList[checkMonsterStartIdx];
		}
	}

	void Start()
	{
		mMonsterList.Clear();
		if(checkMonsterByIndex)
		{
			List<uint> monster_index = GameDataManager.instance.GetMonsterListOrdeyByDictionary();
			foreach(uint ms_uid in monster_index)
			{
				Protocol.MsgMonster msMonster = GameDataManager.instance.GetMonster(ms_uid);
				// Several monster uids can share one resource name, and only the first of them is
				// kept.
				if(msMonster != null && !mMonsterList.Contains(msMonster.resource_name))
				{
					mMonsterList.Add(msMonster.resource_name);
				}
			}
		}
	}

	public void PrevMonster()
	{
		// Stays within the list. For example, with 5 names, PrevMonster at index 0 stays at 0, and
		// NextMonster at index 4 stays at 4.
		checkMonsterStartIdx = Mathf.Clamp(checkMonsterStartIdx - 1, 0, mMonsterList.Count -1);
	}
	
	public void NextMonster()
	{
		checkMonsterStartIdx = Mathf.Clamp(checkMonsterStartIdx + 1, 0, mMonsterList.Count -1);
	}

	public List<EncProto<Protocol.MsgUserMonster>> 	GetOurTeam()
	{
		if(checkMonsterByIndex)
			return GetTeam(new string[]{CurrentCustomMonsterPrefabName});
		else
			return GetTeam(ourTeam);
	}

	public List<EncProto<Protocol.MsgUserMonster>>	GetEnemyTeam()
	{
		return GetTeam(enemyTeam);
	}

	List<EncProto<Protocol.MsgUserMonster>> GetTeam(string[] customTeam = null)
	{
		List<EncProto<Protocol.MsgUserMonster>>  team = new List<EncProto<Protocol.MsgUserMonster>> ();

		// Names are trimmed and compared without case, so " Slime" matches "slime". A name with no
		// match adds nothing, so the team can be shorter than the array.
		foreach (string resourceName in customTeam)
		{
			Dictionary<uint, EncProto<Protocol.MsgMonster>> dicMonster = GameDataManager.instance.MonsterMap;
			foreach (EncProto<Protocol.MsgMonster> eMsgMonster in dicMonster.Values)
			{
				if (resourceName.Trim().ToLower() == eMsgMonster.GetProperty<string>("resource_name").Trim().ToLower())
				{
					Protocol.MsgUserMonster userMonster = new Protocol.MsgUserMonster();
					userMonster.attack = 1f;
					userMonster.exp = 1;
					userMonster.heal = 1f;
					userMonster.hp = 10000f;
					// The int Range excludes its upper bound, so the id falls between 1 and
					// int.MaxValue - 1. Nothing checks that it differs from the other ids.
					userMonster.id = (ulong)UnityEngine.Random.Range(1, int.MaxValue);
					userMonster.lev = 1;
					userMonster.monster_uid = eMsgMonster.GetProperty<uint>("uid");
					userMonster.user_id = 0;
					userMonster.stat_type = Protocol.MonsterStatType.DEFAULT;
					userMonster.stat_weight_type = Protocol.MonsterStatWeightType.DEFAULT;
					team.Add(new EncProto<Protocol.MsgUserMonster>(userMonster));
					// Only the first matching map entry is used for each name. Listing a name
					// twice in the array still gives two monsters.
					break;
				}
			}
		}

		return team;
	}
}
