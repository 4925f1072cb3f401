/*
 * Builds battle teams from inspector entries that give a monster uid string, level, grade and stat
 * weight, with optional stat overrides. GetTeam turns each entry into a user monster through
 * GameDataManager: GetUidByString, then GetMonster, then ConvertToDisplayMonster. It then replaces
 * any stat whose custom value is positive. Each side keeps one result list that every call clears
 * and refills, so a list returned earlier changes on the next call for the same side.
 * GetLeaderSKill returns a skill only when the flag is on and the trimmed uid resolves to a skill.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

[System.Serializable]
public class BattleMonsterLoaderForStatusEffect : MonoBehaviour {


	/// <summary>
	/// One inspector entry for a team slot. A custom stat left at its default of 0 keeps the
	/// converted value.
	/// </summary>
	[System.Serializable]
	public class EachMonster
	{
		public string									monster_uid 		= string.Empty;
		public uint										lev					= 1;
		public Protocol.MonsterStatType					statType			= Protocol.MonsterStatType.DEFAULT;
		public Protocol.MonsterStatWeightType			statWeightType 		= Protocol.MonsterStatWeightType.DEFAULT;
		public Protocol.MonsterGrade					grade 				= Protocol.MonsterGrade.NORMAL;

		public float 									customAttack 		= 0.0f;
		public float 									customHp 			= 0.0f;
		public float 									customDefence 		= 0.0f;
		public float 									customHeal 			= 0.0f;
	};

	public bool									enableForceLoad;

	public List<EachMonster>			ourTeam;
	public List<EachMonster>			enemyTeam;

	public bool							useLeaderSkill;
	public string						leaderSkillUid 				= string.Empty;

	List<EncProto<Protocol.MsgUserMonster>>	ourTeamUserMonster 			= new List<EncProto<Protocol.MsgUserMonster>>();
	List<EncProto<Protocol.MsgUserMonster>>	enemyTeamUserMonster 		= new List<EncProto<Protocol.MsgUserMonster>>();

	//-------------------------------------------------

	void Start()
	{
	}

	public List<EncProto<Protocol.MsgUserMonster>> 	GetOurTeam()
	{
		return GetTeam(true);
	}

	public List<EncProto<Protocol.MsgUserMonster>>	GetEnemyTeam()
	{
		return GetTeam(false);
	}

	public Protocol.MsgMonsterSkill 				GetLeaderSKill()
	{
		// Trimming makes a uid of only spaces count as empty, so no lookup is attempted for it.
		string finalSkillUid = leaderSkillUid.Trim();

		if(useLeaderSkill && !string.IsNullOrEmpty(finalSkillUid))
		{
			uint convertedUid = GameDataManager.instance.GetUidByString(finalSkillUid);
			
			Protocol.MsgMonsterSkill skill = GameDataManager.instance.GetMonsterSkill(convertedUid);
			if(null != skill)
			{
				return skill;
			}
		}

		return null;
	}

	/// <summary>
	/// b selects the side: true means ourTeam and its cache, false means enemyTeam and its cache.
	/// </summary>
	List<EncProto<Protocol.MsgUserMonster>> 	GetTeam(bool b)
	{

		List<EachMonster> finalTeam = (b) ? ourTeam : enemyTeam;

		List<EncProto<Protocol.MsgUserMonster>>	finalUserMonster = (b) ? ourTeamUserMonster : enemyTeamUserMonster;

		// The same list object is reused, so callers that hold the old result see it emptied and
		// refilled here.
		finalUserMonster.Clear();

		foreach(EachMonster em in finalTeam)
		{
			// Entries with no uid are logged and skipped, so the team shrinks rather than the
			// whole call failing.
			if(string.IsNullOrEmpty(em.monster_uid))
			{
				CloverLog.LogError("em.monster_uid is empty");
				continue;
			}

			uint convertedUid = GameDataManager.instance.GetUidByString(em.monster_uid);
			// A zero result from GetUidByString is treated as "no such monster".
			if(convertedUid == 0)
			{
				CloverLog.LogError("em.monster_uid is invalid. no monster uid");
				continue;
			}

			Protocol.MsgMonster msGetMonster = GameDataManager.instance.GetMonster(convertedUid);

			Protocol.MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster(msGetMonster, em.lev, em.grade, em.statWeightType);
			EncProto<Protocol.MsgUserMonster> eUserMonster = new EncProto<Protocol.MsgUserMonster>(userMonster);
			
			// Only positive values override. For example, customHp 5000 replaces the converted hp,
			// while 0 or a negative value leaves it unchanged.
			if(em.customAttack > 0.0f){
				userMonster.attack = em.customAttack;
			}
			if(em.customDefence > 0.0f){
				userMonster.defence = em.customDefence;
			}			
			if(em.customHeal > 0.0f){
				userMonster.heal = em.customHeal;
			}
			if(em.customHp > 0.0f){
				userMonster.hp = em.customHp;
			}
			
			finalUserMonster.Add(eUserMonster);
		}

		return finalUserMonster;
	}

}
