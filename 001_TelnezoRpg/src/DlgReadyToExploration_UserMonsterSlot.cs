/*
 * Tracks up to five monsters a player places into an exploration party. It keeps three things in
 * step: the slot item widgets, the checkmarks in the owned-monster list, and the slot_1..slot_5
 * ids of the MsgExplorationMonsterSlotData that callers read through SlotData. Init must run
 * first, because it builds the widgets, wires each widget's click to Remove and places any monster
 * already held by id. Add and AddToIdx fill a slot and Remove empties it, and both paths ask the
 * parent dialog to redo its rewards. Recommendation checks compare monsters by their
 * root_monster_uid family against the exploration's recommended monsters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using TelnezoRpg;

public class DlgReadyToExploration_UserMonsterSlot
{

	/// <summary>
	/// Set to 5 in Init; it sizes the widget array and bounds every slot loop.
	/// </summary>
	public int mSlotMaxCnt;

	int mSelectedSlotIndex;

	/// <summary>
	/// Raised in AddToIdx and lowered in Remove when mData reports the monster as recommended.
	/// </summary>
	int mRecomdCnt = 0;

	MsgExplorationSubData mData;

	DescExplorationRewards m_descProbs;

	DlgReadyToExploration_UserMonsterList mUserMonsterList;

	/// <summary>
	/// Exploration record for mData.uid, fetched in Init; while it reports still exploring,
	/// AddToIdx skips the recommendation highlight.
	/// </summary>
	MsgUserExploration state = null;

	public DlgReadyToExploration mDlgReadyToExploration { get; set; }

	// 선택된 몬스터
	MsgExplorationMonsterSlotData mSlot;
	public MsgExplorationMonsterSlotData SlotData { get { return mSlot; } }

	DlgReadyToExploration_ReadyMonsterItem[] mUserReadyMonster;

	/// <summary>
	/// Counts the slots holding a nonzero id, from 0 to 5; for example, ids in slot_1 and slot_4
	/// only give 2.
	/// </summary>
	public int slotCnt()
	{
		int cnt = 0;
		if (mSlot.slot_1 != 0)
		{
			cnt++;
		}
		if (mSlot.slot_2 != 0)
		{
			cnt++;
		}
		if (mSlot.slot_3 != 0)
		{
			cnt++;
		}
		if (mSlot.slot_4 != 0)
		{
			cnt++;
		}
		if (mSlot.slot_5 != 0)
		{
			cnt++;
		}

		return cnt;
	}

	/// <summary>
	/// 현재 배치한 몬스터 리스트에 있는 uMon 종족과 같은 종족이 있는지 검사(탐험전 태그 역종족)
	/// </summary>
	public bool IsUsedInSlot(uint monuid)
	{

		// Root family of the monster definition for monuid; it is null when no definition is
		// found, and then the HasValue test below lets no slot match.
		uint? nRootMon = GameDataManager.instance.GetMonster(monuid, true)?.root_monster_uid;
		
		// Each slot in turn is resolved to its user monster and then to a definition, and their
		// roots are compared; the first match returns true, and empty or unknown slots are
		// skipped.
		MsgUserMonster monster = UserDataManager.instance.GetUserMonsterById(mSlot.slot_1);
		if(monster != null)
		{
			MsgMonster gameMonster = GameDataManager.instance.GetMonster(monster.monster_uid); 
			if(gameMonster != null)
			{
				if( gameMonster.root_monster_uid == nRootMon && nRootMon.HasValue)
					return true;
			}
		}

		monster = UserDataManager.instance.GetUserMonsterById(mSlot.slot_2);
		if(monster != null)
		{
			MsgMonster gameMonster = GameDataManager.instance.GetMonster(monster.monster_uid); 
			if(gameMonster != null)
			{
				if( gameMonster.root_monster_uid == nRootMon && nRootMon.HasValue)
					return true;
			}
		}

		monster = UserDataManager.instance.GetUserMonsterById(mSlot.slot_3);
		if(monster != null)
		{
			MsgMonster gameMonster = GameDataManager.instance.GetMonster(monster.monster_uid); 
			if(gameMonster != null)
			{
				if( gameMonster.root_monster_uid == nRootMon && nRootMon.HasValue)
					return true;
			}
		}

		monster = UserDataManager.instance.GetUserMonsterById(mSlot.slot_4);
		if(monster != null)
		{
			MsgMonster gameMonster = GameDataManager.instance.GetMonster(monster.monster_uid); 
			if(gameMonster != null)
			{
				if( gameMonster.root_monster_uid == nRootMon && nRootMon.HasValue)
					return true;
			}
		}
		
		monster = UserDataManager.instance.GetUserMonsterById(mSlot.slot_5);
		if(monster != null)
		{
			MsgMonster gameMonster = GameDataManager.instance.GetMonster(monster.monster_uid); 
			if(gameMonster != null)
			{
				if( gameMonster.root_monster_uid == nRootMon && nRootMon.HasValue)
					return true;
			}
		}
		return false;
	}

	// 초기화
	public void Init(Transform trRoot, DlgReadyToExploration_UserMonsterList uMonList, DescExplorationRewards probs, MsgExplorationSubData data)
	{
		Debug.Assert(null != trRoot, "Don't get MonsterSlot path");
		Debug.Assert(null != uMonList, "Don't get UserMonsterList component");

		// A fresh slot record; each slot whose id has no user monster is set to 0, and every id is
		// copied into monUtargetHolder by slot index.
		mSlot = new MsgExplorationMonsterSlotData();
		mSlotMaxCnt = 5;
		mUserReadyMonster = new DlgReadyToExploration_ReadyMonsterItem[mSlotMaxCnt];
		m_descProbs = probs;

		mData = data;

		state = UserDataManager.instance.GetUserExploration(mData.uid);

		mUserMonsterList = uMonList;

		List<ulong> monUtargetHolder = new List<ulong>();
		
		if (UserDataManager.instance.GetUserMonsterById(mSlot.slot_1) == null)
		{
			mSlot.slot_1 = 0;
		}
		monUtargetHolder.Add(mSlot.slot_1);

		if (UserDataManager.instance.GetUserMonsterById(mSlot.slot_2) == null)
		{
			mSlot.slot_2 = 0;
		}
		monUtargetHolder.Add(mSlot.slot_2);

		if (UserDataManager.instance.GetUserMonsterById(mSlot.slot_3) == null)
		{
			mSlot.slot_3 = 0;
		}
		monUtargetHolder.Add(mSlot.slot_3);

		if (UserDataManager.instance.GetUserMonsterById(mSlot.slot_4) == null)
		{
			mSlot.slot_4 = 0;
		}
		monUtargetHolder.Add(mSlot.slot_4);

		if (UserDataManager.instance.GetUserMonsterById(mSlot.slot_5) == null)
		{
			mSlot.slot_5 = 0;
		}
		monUtargetHolder.Add(mSlot.slot_5);
		for (int i = 0; i < mSlotMaxCnt; i++)
		{
			// The widgets must be children of trRoot named Monster_0 to Monster_4.
			Transform trSlot = trRoot.Find("Monster_" + i.ToString());
			mUserReadyMonster[i] = trSlot.GetComponent<DlgReadyToExploration_ReadyMonsterItem>();
			mUserReadyMonster[i].Index = i;
			// Clicking a filled slot empties it through Remove; a click on an empty slot does
			// nothing.
			mUserReadyMonster[i].SetOnBtnSelect = delegate (DlgReadyToExploration_ReadyMonsterItem clickedItem, MsgUserMonster userMonster)
			{
				if (clickedItem == null || clickedItem.IsEmpty())
				{
					return true;
				}

				Remove(clickedItem.Index);
				return true;
			};

			// 내 몬스터 삭제
			RemoveUserReadyMonster(i);


			// 내 몬스터 출력
			if (monUtargetHolder[i] > 0)
			{
				MsgUserMonster uMon = UserDataManager.instance.GetUserMonsterById(monUtargetHolder[i]);
				if (uMon != null)
				{
					// AddToIdx places uMon only when the widget reports empty; on a negative
					// result the widget is refreshed instead.
					if (AddToIdx(uMon, i) < 0)
					{
					mUserReadyMonster[i].Refresh();
                    }
				}
			}
		}

		mUserReadyMonster[0].Refresh();
	}


	/// <summary>
	/// 타일클릭 및 보유몬선택> 몬스터슬롯 에 유저몬 추가
	/// </summary>
	public int Add(MsgUserMonster uMon)
	{
		// Tries the indexes in order and returns the first one that accepts uMon; with slots 0 and
		// 1 filled it returns 2, and with all five filled it returns -1.
		for (int i = 0; i < mSlotMaxCnt; i++)
		{
			if (AddToIdx(uMon, i) >= 0)
				return i;
		}

		return -1;
	}

	/// <summary>
	/// Places uMon at idx only if that widget exists and is empty. It then records the id for the
	/// server, checks the monster in the owned list and, outside an active exploration, highlights
	/// it when mData marks it as recommended. Returns idx, or -1 when the slot is taken; idx must
	/// be from 0 to 4.
	/// </summary>
	public int AddToIdx(MsgUserMonster uMon, int idx)
	{
		int nRetIdx = -1;
		
		if (mUserReadyMonster[idx] != null && mUserReadyMonster[idx].IsEmpty())
		{
			mUserReadyMonster[idx].SetData(uMon);
			nRetIdx = idx;

			// 서버에 보낼 슬롯에도 추가
			AddUserMonsterInSlot(nRetIdx, uMon);


																		// 보유몬스터 리스트 체크
			mUserMonsterList.SetCheckMarkToUserMonsterListItem(uMon, true);

			// A null state means there is no exploration record for this area, so the
			// recommendation check still applies.
			if (state == null || state.IsStillExploring() == false)
			{
				if (mData.IsMonRecomd(uMon) == true)//! 기존(탐험시작)의 추천목록 유저몬과 태그역종족인지?
				{
					mUserReadyMonster[idx].SetRecommendMonster();
					mRecomdCnt++;

					// Without a parent dialog the rewards refresh is skipped; the recommendation
					// count has already been raised.
					if (mDlgReadyToExploration == null) return nRetIdx;

					mDlgReadyToExploration.Refresh_Rewards();
				}
			}
		}

		return nRetIdx;
		
	}

	/// <summary>
	/// Only clears the widget and leaves the slot id and the list checkmark as they are; Remove is
	/// the call that keeps all three in step.
	/// </summary>
	public void RemoveUserReadyMonster(int index)
	{
		mUserReadyMonster[index].SetData(null);
	}
	/// <summary>
	/// 몬스터슬롯에서 몬스터 제거 & 보유 몬스터 리스트에서 체크해제
	/// </summary>
	public void Remove(int index)
	{
		// An empty slot has nothing to undo.
		if (mUserReadyMonster[index].IsEmpty())
			return;

		// Read before the widget is cleared at the end, because the list uncheck and the
		// recommendation test both need it.
		MsgUserMonster uMon = mUserReadyMonster[index].UserMonster;

		// 보유몬스터 리스트 체크 해제
		mUserMonsterList.SetCheckMarkToUserMonsterListItem(uMon, false);

		// Undoes the recommendation step of AddToIdx by removing the highlight and lowering the
		// count.
		if (mData.IsMonRecomd(uMon) == true)//! 기존(=탐험시작)의 추천목록 유저몬과 태그역종족인지?
		{
			mUserReadyMonster[index].ResetRecommendMonster();
			mRecomdCnt--;

			if (mDlgReadyToExploration != null)
				mDlgReadyToExploration.Refresh_Rewards();
		}

		// 서버에 보낼 슬롯에서는 제거
		RemoveUserMonsterInSlot(index);

		RemoveUserReadyMonster(index);
	}

	//선택슬롯에 해당 몬스터 저장
	void AddUserMonsterInSlot(int index, MsgUserMonster uMon)
	{
		// A null monster leaves the slot ids and the rewards unchanged.
		if (uMon == null) return;
		// Indexes 0 to 4 map to slot_1 to slot_5; any other index writes nothing but still
		// refreshes the rewards.
		switch (index)
		{
			case 0:
				mSlot.slot_1 = uMon.id;
				break;
			case 1:
				mSlot.slot_2 = uMon.id;
				break;
			case 2:
				mSlot.slot_3 = uMon.id;
				break;
			case 3:
				mSlot.slot_4 = uMon.id;
				break;
			case 4:
				mSlot.slot_5 = uMon.id;
				break;
		}

		if (mDlgReadyToExploration == null) return;

		mDlgReadyToExploration.Refresh_Rewards();
	}

	/// <summary>
	/// 선택슬롯에서 해당 몬스터 제거
	/// </summary>
	void RemoveUserMonsterInSlot(int index)
	{
		// Same index mapping as AddUserMonsterInSlot, writing 0 to the slot instead of an id.
		switch (index)
		{
			case 0:
				mSlot.slot_1 = 0;
				break;
			case 1:
				mSlot.slot_2 = 0;
				break;
			case 2:
				mSlot.slot_3 = 0;
				break;
			case 3:
				mSlot.slot_4 = 0;
				break;
			case 4:
				mSlot.slot_5 = 0;
				break;
		}

		if (mDlgReadyToExploration == null) return;

		mDlgReadyToExploration.Refresh_Rewards();
	}

	/// <summary>
	/// 몬스터슬롯이 꽉 찼는지?
	/// </summary>
	/// <returns></returns>
	public bool IsFull()
	{
		// Returns true only when all five widgets hold a monster.
		for (int i = 0; i < mUserReadyMonster.Length; i++)
		{
			if (mUserReadyMonster[i].IsEmpty())
				return false;
		}

		return true;
	}

	/// <summary>
	/// 몬스터슬롯에 유저몬이 들어있는지?
	/// </summary>
	/// <returns></returns>
	public int IsContains(MsgUserMonster uMon)
	{
		// Despite its name, returns the index (0 to 4) of the slot holding uMon.id, taking the
		// first match. It returns -1 when the id is absent, when uMon is null or when the id is
		// not positive; an id stored in slot_3 gives 2.
		int cnt = -1;

		if (uMon == null) return cnt;
		if (uMon.id <= 0) return cnt;

		// 탐험 보낼 유저몬stuc에 해당 몬스터 id값이 있는가를 검사
		if (mSlot.slot_1 == uMon.id)
			cnt = 0;
		else
			if (mSlot.slot_2 == uMon.id)
			cnt = 1;
		else
			if (mSlot.slot_3 == uMon.id)
			cnt = 2;
		else
			if (mSlot.slot_4 == uMon.id)
			cnt = 3;
		else
			if (mSlot.slot_5 == uMon.id)
			cnt = 4;

		return cnt;
	}

	/// <summary>
	/// Counts how many of the five recommended monsters share a root family with some slotted
	/// monster, from 0 to 5; two recommendations of the same family both count when that family is
	/// slotted.
	/// </summary>
	public int GetRecomandMonsterNum()
	{
		int recomdNum = 0;
		if (IsUsedInSlot(mData.recomd_starmon1) == true)
		{
			recomdNum += 1;
		}
		if (IsUsedInSlot(mData.recomd_starmon2) == true)
		{
			recomdNum += 1;
		}
		if (IsUsedInSlot(mData.recomd_starmon3) == true)
		{
			recomdNum += 1;
		}
		if (IsUsedInSlot(mData.recomd_starmon4) == true)
		{
			recomdNum += 1;
		}
		if (IsUsedInSlot(mData.recomd_starmon5) == true)
		{
			recomdNum += 1;
		}

		return recomdNum;
	}
}
