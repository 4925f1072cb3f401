/*
 * Holds the Lupin deck as ready-team components found under one root, and handles adds, removes
 * and lookups from the list rows and the dialog. SetOurTeamRoot registers the teams and links the
 * list manager, which this class then uses to check ids and update check marks. Every successful
 * add or remove fires SetOnSlotMonsterCntChanged so the dialog can refresh its count.
 */
using System;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgLupinReadyToBattle_UserMonsterSlot : DlgBaseReadyToBattle_UserMonsterSlot
{
	private DlgLupinReadyToBattle_UserMonsterList mListManager;

	public int SlotMonsterCnt
	{
		get
		{
			// Sums the monsters across all teams; for example, teams holding 4, 4, 3 and 0 give
			// 11.
			int cnt = 0;
			foreach (DlgClanReadyToBattle_ReadyMonsterTeam monsterTeam in mMonsterTeams)
			{
				cnt += monsterTeam.GetCntOfUserMonster();
			}

			return cnt;
		}
	}

	public MsgUserMonsterSlot MonsterSlot
	{
		get
		{
			// Builds a new message on each call, with ids joined in team order so the first team's
			// ids come first.
			MsgUserMonsterSlot slot = new MsgUserMonsterSlot();
			foreach (DlgClanReadyToBattle_ReadyMonsterTeam monsterTeam in mMonsterTeams)
			{
				List<ulong> l = monsterTeam.UserMonsterIdList;
				slot.monster_ids.AddRange(l);
			}

			return slot;
		}
	}

	public void LoadUserMonsterSlot()
	{
		MsgUserMonsterSlot userMonsterSlot = UserDataManager.instance.UserLupinMonsterSlot;
		if (userMonsterSlot != null) {
			SetUserMonsterSlotByList(userMonsterSlot.monster_ids);
		}
	}

	public override void SetUserMonsterSlotByList(List<ulong> l)
	{
		// Clears first, so a list of the wrong length leaves every slot empty.
		Clear();

		if (l.Count != DlgLupinReadyToBattle.SlotMonsterMaxCnt)
			return;

		HashSet<ulong> um2AcceptList = new HashSet<ulong>();
		// Nothing is placed when the list manager holds no monsters yet.
		if (mListManager.GetActiveMonsterBySlotIds(l, ref um2AcceptList))
		{
			// Reads four ids per team in order: ids 0 to 3 go to the first team, 4 to 7 to the
			// second, and so on up to 16.
			Int32 idx = 0;
			foreach (DlgClanReadyToBattle_ReadyMonsterTeam myTeams in mMonsterTeams) {
				bool hasSerializeObject = false;
				myTeams.ForceSetUserMonsterToIdx (0, GetUserMonsterById (l [idx++], um2AcceptList, out hasSerializeObject), false, true);
				myTeams.ForceSetUserMonsterToIdx (1, GetUserMonsterById (l [idx++], um2AcceptList, out hasSerializeObject), false, true);
				myTeams.ForceSetUserMonsterToIdx (2, GetUserMonsterById (l [idx++], um2AcceptList, out hasSerializeObject), false, true);
				myTeams.ForceSetUserMonsterToIdx (3, GetUserMonsterById (l [idx++], um2AcceptList, out hasSerializeObject), false, true);
			}
		}
	}

	public void SetOurTeamRoot(Transform trRoot, DlgLupinReadyToBattle_UserMonsterList listManager)
	{
		mListManager = listManager;

		// Every child with a team component is registered in child order. That order sets both the
		// add order and the id order in MonsterSlot.
		foreach (Transform childTransform in trRoot) {
			DlgClanReadyToBattle_ReadyMonsterTeam monsterTeam = childTransform.GetComponent<DlgClanReadyToBattle_ReadyMonsterTeam> ();
			if (monsterTeam != null) {
				monsterTeam.UserMonsterSlotManager = this;
				monsterTeam.SetHandler ();
				mMonsterTeams.Add (monsterTeam);
			}
		}
	}

	public override bool IsContainUserMonster( MsgUserMonster um )
	{
		foreach( DlgClanReadyToBattle_ReadyMonsterTeam monsterTeam in mMonsterTeams )
		{
			if (monsterTeam.IsContainUserMonster(um))
			{
				return true;
			}
		}

		return false;
	}

	public override bool AddUserMonster( MsgUserMonster um )
	{
		for (int i = 0; i < mMonsterTeams.Count; ++i)
		{
			DlgClanReadyToBattle_ReadyMonsterTeam t = mMonsterTeams[i];

			int r;
			// Teams are tried in order with their index, and the first one that returns 0 or more
			// takes the monster.
			if ( (r = t.AddUserMonster(um, i)) > -1)
			{
				if (SetOnSlotMonsterCntChanged != null)
				{
					SetOnSlotMonsterCntChanged();
				}

				return true;
			}
		}

		return false;
	}

	public override bool RemoveUserMonster( MsgUserMonster um )
	{
		for (int i = 0; i < mMonsterTeams.Count; ++i)
		{
			DlgClanReadyToBattle_ReadyMonsterTeam t = mMonsterTeams[i];

			int r;
			if ((r = t.RemoveUserMonster(um)) > -1)
			{
				if (SetOnSlotMonsterCntChanged != null)
				{
					SetOnSlotMonsterCntChanged();
				}
				return true;
			}
		}

		return false;
	}

	public override void SetCheckMarkToUserMonsterListItem( MsgUserMonster um, bool showCheck )
	{
		// Refreshes the count first, then forwards the check change to the list rows.
		if (SetOnSlotMonsterCntChanged != null) {
			SetOnSlotMonsterCntChanged ();
		}
		mListManager.SetCheckMarkToUserMonsterListItem(um, showCheck);
	}
}
