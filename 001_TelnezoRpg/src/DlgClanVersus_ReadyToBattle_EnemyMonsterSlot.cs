/*
 * Renders the enemy's clan-battle defense as two read-only teams of four monster items. Awake
 * collects the items from Team1 and Team2 in order. SetData stores the enemy slot and monster list
 * and calls Refresh, which fills the items round by round. UpdateLeaderSkill then writes each
 * team's leader skill line from that team's first item.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgClanVersus_ReadyToBattle_EnemyMonsterSlot : MonoBehaviour
{
	private MsgUserCVCMonsterSlot mEnemyUserCVCMonsterSlot;
	private List<MsgUserMonster> mEnemyUserMonsterList = new List<MsgUserMonster> ();
	private List<Transform> mMonsterTeamList = new List<Transform>();
	private List<MonsterItem> mMonsterItemList = new List<MonsterItem>();

	/// <summary>
	/// These counts drive both the child names looked up in Awake and the fill loop in Refresh.
	/// </summary>
	int TOTAL_ROUND = 2;
	int MONSTERS_PER_ROUND = 4;

	void Awake()
	{
		// mMonsterItemList ends up flattened as Team1 MonsterItem1-4 followed by Team2
		// MonsterItem1-4, which is the order Refresh consumes them in.
		for (int iRound = 1; iRound <= TOTAL_ROUND; ++iRound) 
		{
			var team = transform.Find("Team" + iRound);
			mMonsterTeamList.Add (team);
			for (int iMonster = 1; iMonster <= MONSTERS_PER_ROUND; ++iMonster) 
			{
				var monsterItemTransform = team.Find ("MonsterItem" + iMonster);
				var monsterItem = monsterItemTransform.GetComponent<MonsterItem> ();
				mMonsterItemList.Add (monsterItem);
			}
		}
	}

	/// <summary>
	/// Linear search of the enemy monsters by id; returns null when no entry matches.
	/// </summary>
	private MsgUserMonster GetUserMonsterById (ulong um_id)
	{
		for (int i = 0; i < this.mEnemyUserMonsterList.Count; ++i) 
		{
			MsgUserMonster userMonster = this.mEnemyUserMonsterList [i];
			if (userMonster.id == um_id) 
			{
				return userMonster;
			}
		}
		return null;
	}

	public void SetData (MsgCVCMemberSlotInfo EnemyCVCMemberSlotInfo)
	{
		this.mEnemyUserCVCMonsterSlot = EnemyCVCMemberSlotInfo.monster_slot;
		this.mEnemyUserMonsterList = EnemyCVCMemberSlotInfo.monsters;
		Refresh ();
	}
		
	// 최초 한번 세팅 후, 레벨, 스킬, 각성, 강화 등의 변화된 몬스터 정보는 여기서 Refresh 하여 갱신
	public void Refresh()
	{
		// Nothing is drawn until SetData has provided a slot.
		if (mEnemyUserCVCMonsterSlot == null)
		{
			return;
		}

		// The counter spans both rounds, so round 2 starts at the item after the last one round 1
		// filled.
		int monsterItemCounter = 0;
		for (int iRound = 1; iRound <= TOTAL_ROUND; ++iRound)
		{
			List<MsgArenaMonster> clansMonsterSlotMonsterList = UserDataManager.instance.GetArenaMonsterListFromCVCMonsterSlot (false, iRound, mEnemyUserCVCMonsterSlot, mEnemyUserMonsterList, null);
            for (int i = 0; i < clansMonsterSlotMonsterList.Count; i++)
            {
                // Indices 4, 8 and so on are skipped: with five entries, indices 0-3 fill items
                // and index 4 is dropped.
                if (i > 0 && i % MONSTERS_PER_ROUND == 0) // 한 라운드에 최대 4개 몬스터이므로 5번째 부터 밀림.
                {
                    continue;
                }
                MonsterItem monsterItem = mMonsterItemList[monsterItemCounter++];
                MsgArenaMonster arenaMonster = clansMonsterSlotMonsterList[i];
                if (arenaMonster != null)
				{
                    monsterItem.SetData(arenaMonster.monster, false, true, false, true);
					// Tapping a filled item opens the skill detail dialog; an empty monster or one
					// with uid 0 opens nothing, and both cases return true.
					monsterItem.SetOnBtnSelect = (MonsterItem self, MsgUserMonster userMonster) =>
						{
                            if (userMonster == null || userMonster.monster_uid == 0)
							{
								return true;
							}
							DlgSkillDetail dlg = Dialog.Create<DlgSkillDetail> (false, null);
							dlg.SetData( userMonster );
							return true;
						};                    
                }
                else
				{
					// A null entry still uses up an item, which is then shown empty.
					monsterItem.SetData (null, false, true, false, true);
				}                    
            }
		}

		UpdateLeaderSkill ();
	}

	public void UpdateLeaderSkill()
	{
		foreach (var monsterTeam in mMonsterTeamList) 
		{			
			bool isValid = false;
			var monsterItem = monsterTeam.Find ("MonsterItem1");
			MonsterItem item = monsterItem.GetComponent<MonsterItem> ();
			MsgUserMonster umonster = item.UserMonster;
			// A team shows a leader skill only when its first item holds a monster with a positive
			// id and the mastery stat weight type; otherwise it shows the no-leader-skill text.
			if(umonster != null && umonster.id > 0 && umonster.stat_weight_type == MonsterStatWeightType.MONSTER_STAT_WEIGHT_TYPE_MASTERY)
			{
				isValid = true;
			}

			var tsDescBg = monsterTeam.Find ("LeaderSkillDescBg/Desc"); 
			UILabel lblDesc = tsDescBg.GetComponent<UILabel> ();
			
			if (isValid) 
			{
				string desc = string.Empty;
				umonster.GetLeaderSkillTxtForClan (out desc);
				lblDesc.text = desc;
			} 
			else 
			{
				lblDesc.text = StringTable.Get ("ustr.dlg.ready.to.battle.no.leader.skill.name");
			}
		}
	}
}
