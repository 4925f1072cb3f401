/*
 * Supplies a test monster for the lobby summon view. The monster is picked either by index into a
 * list of monster resource names or by a typed resource name. Start builds that list from game
 * data when index mode is on. PrevMonster and NextMonster move the index, and GetUserMonster turns
 * the current name into a made-up MsgUserMonster.
 */
using UnityEngine;

public class LobbySceneLoaderForMonsterSummon : MonoBehaviour
{
	public bool enableForceLoad = false;

	public bool useMonsterIndex = false;
	public int monsterIndex = 0;

	public bool useMonsterResourceName = false;
	public string monsterResourceName = string.Empty;


	public string CurrentCustomMonsterPrefabName {
		get {
			// Index mode wins when both flags are set. With neither flag set, the name is empty.
			if (useMonsterIndex) {
				return mMonsterList[monsterIndex];
			} else if (useMonsterResourceName) {
				return monsterResourceName;
			}
			return string.Empty;
		}
	}

	System.Collections.Generic.List<string> mMonsterList = new System.Collections.Generic.List<string>();
	void Start()
	{
		mMonsterList.Clear();
		if(useMonsterIndex)
		{
			// Names keep the order of this list, with duplicates and missing monsters skipped.
			// Several uids that share one resource name give a single entry.
			System.Collections.Generic.List<uint> monsterUidList = TelnezoRpg.GameDataManager.instance.GetMonsterListOrdeyByDictionary();
			foreach(uint monsterUid in monsterUidList)
			{
				Protocol.MsgMonster msg = TelnezoRpg.GameDataManager.instance.GetMonster(monsterUid, false);
				if(msg == null) continue;

				if(!mMonsterList.Contains(msg.resource_name))
				{
					mMonsterList.Add(msg.resource_name);
				}
			}
		}
	}



	public void PrevMonster()
	{
		// Example: with 5 names, index 0 stays 0 here, and index 4 stays 4 in NextMonster.
		monsterIndex = Mathf.Clamp(monsterIndex - 1, 0, mMonsterList.Count - 1);
	}

	public void NextMonster()
	{
		monsterIndex = Mathf.Clamp(monsterIndex + 1, 0, mMonsterList.Count - 1);
	}

	public Protocol.MsgUserMonster GetUserMonster()
	{
		System.Collections.Generic.List<Protocol.MsgUserMonster> tempUserMonsters =
			MakeUserMonsterList(new string[] { CurrentCustomMonsterPrefabName });
		return tempUserMonsters[0];
	}

	private System.Collections.Generic.List<Protocol.MsgUserMonster> 
		MakeUserMonsterList(string[] customTeam = null)
	{
		System.Collections.Generic.List<Protocol.MsgUserMonster> userMonsterList = 
			new System.Collections.Generic.List<Protocol.MsgUserMonster>();

		foreach(string customResourceName in customTeam)
		{
			System.Collections.Generic.Dictionary<uint, TelnezoRpg.EncProto<Protocol.MsgMonster> > monsterMap = TelnezoRpg.GameDataManager.instance.MonsterMap;
			foreach(TelnezoRpg.EncProto<Protocol.MsgMonster> item in monsterMap.Values)
			{
				// Names match without regard to case after trimming. Only the first matching
				// monster for each name is used, and a name with no match adds nothing.
				if(customResourceName.Trim().ToLower() == item.GetProperty<string> ("resource_name").Trim().ToLower())
				{
					Protocol.MsgUserMonster targetMonster = new Protocol.MsgUserMonster();
					// Attack lies between 2 and 4 (2 to the power of 1 plus a random fraction). Hp
					// is 10000 and the id is a random positive int.
					targetMonster.attack = Mathf.Pow(2f, 1f + Random.Range (0f, 1f));
					targetMonster.exp = 1;
					targetMonster.heal = 1f;
					targetMonster.hp = 1000 * 10f;
					targetMonster.id = (ulong)Random.Range(1, int.MaxValue);
					targetMonster.lev = 1;
					targetMonster.monster_uid = item.GetProperty<uint> ("uid");
					targetMonster.user_id = 0;
					targetMonster.stat_type = Protocol.MonsterStatType.DEFAULT;
					targetMonster.stat_weight_type = Protocol.MonsterStatWeightType.DEFAULT;
					userMonsterList.Add(targetMonster);
					break;
				}
			}
		}
		return userMonsterList;
	}



}
