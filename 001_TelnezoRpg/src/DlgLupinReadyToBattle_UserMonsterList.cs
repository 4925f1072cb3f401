/*
 * Builds the scrollable list of the player's monsters for the Lupin ready screen, grouping them in
 * grade order into the pairs that each table row shows. SetScrollView builds the pair list and
 * binds it to the table view. The slot manager reads the pair list through
 * GetActiveMonsterBySlotIds. It sends pick and unpick changes back through
 * SetCheckMarkToUserMonsterListItem, which updates the visible rows and the pair data.
 */
using System;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgLupinReadyToBattle_UserMonsterList
{
	private UIInfiniteTableView mMonsterListView;
	private DlgLupinReadyToBattle_UserMonsterSlot mSlotManager;

	private List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair> mUserMonsterPairList = new List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair>();

	/// <summary>
	/// Keyed by root_monster_uid; each value lists user monster ids with the pair each was put in.
	/// This code only adds to it.
	/// </summary>
	private Dictionary<uint, List<MonsterPairItemInfo>> mAssocBaseUid2Id = new Dictionary<UInt32, List<MonsterPairItemInfo>>();

	private void MakeUserMonsterPairList()
	{
		mUserMonsterPairList.Clear();

		List<MsgUserMonster> sortGradeList = UserDataManager.instance.GetCachedUserMonsterList(UserDataManager.CachedUserMonsterList.SortRule.Grade);
		foreach (MsgUserMonster um in sortGradeList) {
			DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair = null;
			if (mUserMonsterPairList.Count == 0) {
				// 맨 처음..
				mUserMonsterPairList.Add(new DlgClanReadyToBattle_UserMonsterList.UserMonsterPair());
			}

			// get the last one (because it doesn't have null VO, won't return null
			pair = mUserMonsterPairList[mUserMonsterPairList.Count - 1];

			// A new pair is opened once the last one reports full, so pairs fill in the order of
			// the grade-sorted cached list.
			if (pair.IsFull())
			{
				mUserMonsterPairList.Add(new DlgClanReadyToBattle_UserMonsterList.UserMonsterPair());
				pair = mUserMonsterPairList[mUserMonsterPairList.Count - 1];
			}

			// for pairing monster
			MsgMonster monster = GameDataManager.instance.GetMonster (um.monster_uid);
			List<MonsterPairItemInfo> assocId;
			if (monster != null && mAssocBaseUid2Id.TryGetValue (monster.root_monster_uid, out assocId)) {
				assocId.Add (new MonsterPairItemInfo (um.id, pair));
			} else {
				// A monster with no game data still gets an entry list, but that list is not
				// stored in the map.
				assocId = new List<MonsterPairItemInfo>();
				assocId.Add (new MonsterPairItemInfo (um.id, pair));
				if (monster != null) {
					mAssocBaseUid2Id.Add (monster.root_monster_uid, assocId);
				}
			}

			// add user monster to pair
			pair.AddUserMonster(um);
		}
	}

	public void SetScrollView(UIInfiniteTableView monsterListView, DlgLupinReadyToBattle_UserMonsterSlot slotManager)
	{
		mMonsterListView = monsterListView;
		mSlotManager = slotManager;
		MakeUserMonsterPairList();

		// 기왕이면 스코프 유지해서 외부에서 UIInfiniteTableView.Init을 못함.
		List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair> umList = mUserMonsterPairList;

		// The table gets the row count once. The binder then fills each row for its index with the
		// slot manager, the Lupin mode and that index's pair.
		mMonsterListView.Init(umList.Count, (cellItem, index)=>
			{
				// 범위 밖이면 그냥 return
				if( index < 0 || index >= umList.Count ) {
					return;
				}
				
				GameObject targetObJ = cellItem.Target;
				if( targetObJ == null ) {
					return;
				}
				
				var item = targetObJ.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair>();
				if( item == null ) {
					return;
				}
				
				item.UserMonsterSlotManager = mSlotManager;

				item.SlotManagerType = DlgClanReadyToBattle_SelectMonsterItemPair.ManagerType.Lupin;
				item.SetUserMonsterPair(umList[index]);
			}
		);
		
		mMonsterListView.ResetPosition();
	}

	// for external from team edit monster slot
	public void SetCheckMarkToUserMonsterListItem(MsgUserMonster um, bool showCheck)
	{
		// 일단 여기서 처리되는지 확인하고
		foreach (Transform childTransform in mMonsterListView.transform) {
			// Only the first on-screen row that reports it holds the monster is updated here. The
			// loop below then passes the change to every pair in the data list as well.
			var pairScrollView = childTransform.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair> ();
			if (pairScrollView != null) {
				if (pairScrollView.SetCheckMonsterItem (um, showCheck)) {
					break;
				}
			}
		}

		foreach (DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair in mUserMonsterPairList) {
			pair.SetCheck (um, showCheck);
		}
	}

	public bool GetActiveMonsterBySlotIds(List<ulong> monster_ids, ref HashSet<ulong> acceptList ) {

		// Fills acceptList with the ids of every monster in every pair, whatever ids are passed
		// in. It returns true only when monster_ids is non-empty and at least one pair holds a
		// monster; a null or empty input leaves the set cleared.
		acceptList.Clear ();

		if (monster_ids != null && monster_ids.Count > 0) {

			for (int i = 0; i < mUserMonsterPairList.Count; i++) {

				MsgUserMonster um_1 = mUserMonsterPairList [i].um1;
				MsgUserMonster um_2 = mUserMonsterPairList [i].um2;

				if (um_1 != null)
					acceptList.Add (um_1.id);

				if(um_2 != null)
					acceptList.Add (um_2.id);
				}

			if (acceptList.Count > 0)
				return true;
		}

		return false;
	}

	/// <summary>
	/// One map entry: a user monster id and the pair it was placed in.
	/// </summary>
	struct MonsterPairItemInfo {

		public MonsterPairItemInfo( ulong id, DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair ){
			idMonster = id;
			pairItem = pair;
		}

		public ulong idMonster;
		public DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pairItem;
	};
}
