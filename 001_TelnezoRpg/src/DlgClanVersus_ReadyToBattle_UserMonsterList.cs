/*
 * Builds and maintains the monster list of a guild battle preparation screen, two monsters per
 * row. SetScrollView first groups the cached user monsters (sorted by grade) into pairs and
 * indexes them by first-evolution monster uid. It then marks monsters already used in earlier
 * battles or placed in the defence formation, and finally binds each table row to its pair. The
 * slot manager calls SetCheckMarkToUserMonsterListItem when a monster is placed or removed, which
 * also greys out or restores other monsters of the same evolution line. It calls
 * GetActiveMonsterBySlotIds to filter a saved formation against the used and defence lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

/// <summary>
/// ギルド対戦準備画面モンスターリスト
/// </summary>
public class DlgClanVersus_ReadyToBattle_UserMonsterList {
    /// <summary>
    /// Links one owned monster id to the row pair that holds it, so a change of its used state can
    /// be applied to that pair directly.
    /// </summary>
    struct MonsterPairItemInfo
    {
        public ulong idMonster;
        public DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pairItem;

        public MonsterPairItemInfo(ulong id, DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair)
        {
            idMonster = id;
            pairItem = pair;
        }
    }

    /// <summary>
    /// Set by SetScrollView; its child transforms are the created row cells, which are searched to
    /// update marks on screen.
    /// </summary>
    UIInfiniteTableView mMonsterListView;
    DlgClanVersus_ReadyToBattle_UserMonsterSlot mSlotManager;
    /// <summary>
    /// One entry per list row; each pair holds up to two monsters (um1, um2), filled in the order
    /// of the grade-sorted cache.
    /// </summary>
    List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair> mUserMonsterPairList = new List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair>();
    /// <summary>
    /// Groups owned monsters by first_evolution_monster_uid; for example three owned monsters of
    /// the same evolution line share one list of three entries.
    /// </summary>
    Dictionary<uint, List<MonsterPairItemInfo>> mAssocBaseUid2Id = new Dictionary<uint, List<MonsterPairItemInfo>>();
    
    /// <summary>
    /// These ids, and the defence ids, stay marked as used and are skipped when evolution-line
    /// marks are toggled.
    /// </summary>
    List<UInt64> mUsedMonsterIdList = new List<UInt64>();
    List<UInt64> mDefenceMonsterIdList = new List<UInt64>();

    /// <summary>
    /// 使用済みモンスターIDリスト
    /// 攻撃を受けて、未使用を使用済みのモンスターに置き換え始めると、mUsedMonsterIdList を置き換える
    /// </summary>
    void SetUsedMonsterIdList()
    {
        mUsedMonsterIdList.Clear();
        // When the remaining battle count still equals the configured clan.vs.battle.ready value,
        // no battle has been fought yet, so the used list stays empty.
        int remainCount = (int)TelnezoRpg.UserDataManager.instance.UserClanMyCVCMember.remain_battle_count;

        // 1回目は使用済みモンスターはない
        if (remainCount != TelnezoRpg.GameDataManager.GetSetting("clan.vs.battle.ready", false).v_int)
        {
            List<UInt64> usedList = TelnezoRpg.UserDataManager.instance.GetCVCUsedMonsterList();
            if (usedList != null)
            {
                mUsedMonsterIdList.AddRange(usedList);
            }
        }

        // Each id is marked on the first cell that reports handling it and on every pair, so the
        // row data carries the mark as well as the cell on screen.
        foreach (UInt64 id in mUsedMonsterIdList)
        {
            foreach (Transform item in mMonsterListView.transform)
            {
                DlgClanReadyToBattle_SelectMonsterItemPair selPair = item.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair>();
                if (selPair != null)
                {
                    if (selPair.SetUsedMonsterItem(id, true))
                    {
                        break;
                    }
                }
            }
            foreach (DlgClanReadyToBattle_UserMonsterList.UserMonsterPair p in mUserMonsterPairList)
            {
                p.SetUsed(id, true);
            }
        }


        // 防衛に設定している編成のモンスターID
        MsgUserCVCMonsterSlot usrSlot = UserDataManager.instance.GetUserCVCMonsterSlotByType(CVCMonsterSlotType.Cvc_Monster_Slot_Type_Defense);

        if (usrSlot != null)
        {
            mDefenceMonsterIdList.AddRange(usrSlot.monster_ids);
        }

        foreach (UInt64 id in mDefenceMonsterIdList)
        {
            foreach (Transform item in mMonsterListView.transform)
            {
                DlgClanReadyToBattle_SelectMonsterItemPair selPair = item.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair>();
                if (selPair != null)
                {
                    if (selPair.SetUsedMonsterItem(id, true))
                    {
                        break;
                    }
                }
            }
            foreach (DlgClanReadyToBattle_UserMonsterList.UserMonsterPair p in mUserMonsterPairList)
            {
                p.SetUsed(id, true);
            }
        }
    }
    /// <summary>
    /// ユーザーモンスターペアリストを作成
    /// </summary>
    void MakeUserMonsterPairList()
    {
        // Each grade-sorted monster goes into the last pair, and a new pair is started when there
        // is none yet or the last is full, so five monsters give three rows: 2, 2, 1.
        mUserMonsterPairList.Clear();
        List<MsgUserMonster> usrMstList = UserDataManager.instance.GetCachedUserMonsterList(UserDataManager.CachedUserMonsterList.SortRule.Grade);
        foreach (MsgUserMonster um in usrMstList)
        {
            DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair = null;
            //1つ目
            if (mUserMonsterPairList.Count == 0)
            {
                mUserMonsterPairList.Add(new DlgClanReadyToBattle_UserMonsterList.UserMonsterPair());
            }
            pair = mUserMonsterPairList[mUserMonsterPairList.Count - 1];
            //2つ目が詰まっていたら
            if (pair.IsFull())
            {
                mUserMonsterPairList.Add(new DlgClanReadyToBattle_UserMonsterList.UserMonsterPair());
                pair = mUserMonsterPairList[mUserMonsterPairList.Count - 1];
            }
            MsgMonster mst = GameDataManager.instance.GetMonster(um.monster_uid, true);

            // Monsters whose master data is not found are still added to a pair but left out of
            // the evolution-line index.
            List<MonsterPairItemInfo> assocList = null;
            if ( mst != null&& mAssocBaseUid2Id.TryGetValue(mst.first_evolution_monster_uid, out assocList))
            {
                assocList.Add(new MonsterPairItemInfo(um.id, pair));
            }
            else if (mst != null)
            {
                assocList = new List<MonsterPairItemInfo>();
                assocList.Add(new MonsterPairItemInfo(um.id, pair));
                mAssocBaseUid2Id.Add(mst.first_evolution_monster_uid, assocList);
            }
            pair.AddUserMonster(um,false);
        }
    }

    /// <summary>
    /// ユーザーモンスター一覧スクロールビューに、自身とスロット管理情報をセットする
    /// </summary>
    /// <param name="monsterListView"></param>
    /// <param name="slotManager"></param>
    public void SetScrollView(UIInfiniteTableView monsterListView, DlgClanVersus_ReadyToBattle_UserMonsterSlot slotManager)
    {
        // Order matters: the pairs must exist before SetUsedMonsterIdList marks them, and the
        // table is sized from the finished pair count.
        mMonsterListView = monsterListView;
        mSlotManager = slotManager;

        MakeUserMonsterPairList(); // ユーザーモンスターペアリストを作成
        SetUsedMonsterIdList(); // モンスターIDリストをセットする

        List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair> umList = mUserMonsterPairList;
        // The callback runs per cell and index; it ignores out-of-range indices and cells without
        // the pair component, and otherwise points the cell at the CVC slot manager and its row's
        // pair.
        mMonsterListView.Init(umList.Count, (cellItem, index) =>
        {
            if (index < 0 || index >= umList.Count) return;
            var go = cellItem.Target;
            if (go == null) return;
            DlgClanReadyToBattle_SelectMonsterItemPair pair = go.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair>();
            if (pair == null) return;
            pair.UserMonsterSlotManager = mSlotManager;
            pair.SlotManagerType = DlgClanReadyToBattle_SelectMonsterItemPair.ManagerType.CVC;
            pair.SetUserMonsterPair(umList[index]);
        });
        mMonsterListView.ResetPosition();
    }

    /// <summary>
    /// Shows or clears the check mark for um on its visible cell and in every pair, then toggles
    /// the used mark on other monsters of the same evolution line; ids already used or in defence
    /// are skipped, so clearing a check never releases them.
    /// </summary>
    public void SetCheckMarkToUserMonsterListItem(MsgUserMonster um, bool showCheck)
    {
        foreach (Transform item in mMonsterListView.transform)
        {
            DlgClanReadyToBattle_SelectMonsterItemPair pair = item.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair>();
            if (pair != null)
            {
                if (pair.SetCheckMonsterItem(um, showCheck))
                {
                    break;
                }
            }
        }
        foreach (DlgClanReadyToBattle_UserMonsterList.UserMonsterPair p in mUserMonsterPairList)
        {
            p.SetCheck(um, showCheck);
        }
        {
            List<MonsterPairItemInfo> assocList = null;
            MsgMonster mst = GameDataManager.instance.GetMonster(um.monster_uid, true);

            if( mAssocBaseUid2Id != null &&  mst != null  &&
                mAssocBaseUid2Id.TryGetValue(mst.first_evolution_monster_uid, out assocList))
            {
                for (int i=0; i< assocList.Count; i++)
                {
                    if (mDefenceMonsterIdList.Contains(assocList[i].idMonster) ||
                        mUsedMonsterIdList.Contains(assocList[i].idMonster))
                    {
                        continue;
                    }
                    var paircur = assocList[i];
                    // The monster itself keeps only its check mark and is not marked used.
                    if (paircur.idMonster != um.id)
                    {
                        foreach (Transform item in mMonsterListView.transform)
                        {
                            DlgClanReadyToBattle_SelectMonsterItemPair pair = item.GetComponent<DlgClanReadyToBattle_SelectMonsterItemPair>();
                            if (pair != null)
                            {
                                if (pair.SetUsedMonsterItem(assocList[i].idMonster, showCheck))
                                {
                                    break;
                                }
                            }
                        }
                        var pAssoc = assocList[i];
                        // The stored pair is updated directly, so the row data holds the state as
                        // well as any visible cell.
                        pAssoc.pairItem.SetUsed(assocList[i].idMonster, showCheck);
                    }
                }
            }
        }

    }

    /// <summary>
    /// SlotManagerからの利用
    /// idMonster から実際のユーザーが持っているモンスターIDを割り出し、
    /// available_monster_ids, acceptList にそれぞれIDを登録する
    /// </summary>
    /// <param name="monster_ids"></param>
    /// <param name="available_monster_ids"></param>
    /// <param name="acceptList"></param>
    public bool GetActiveMonsterBySlotIds(List<UInt64> monster_ids, ref List<UInt64> available_monster_ids, ref HashSet<UInt64> acceptList)
    {
        // Returns false when monster_ids is null or empty; acceptList is cleared in every case,
        // while available_monster_ids is only appended to.
        acceptList.Clear();
        if (monster_ids != null && monster_ids.Count > 0 )
        {
            HashSet<UInt64> usedContainer = new HashSet<ulong>();
            foreach (UInt64 id in mUsedMonsterIdList)
            {
                usedContainer.Add(id);
            }
            foreach (UInt64 id in mDefenceMonsterIdList)
            {
                usedContainer.Add(id);
            }

            // Keeps one entry per slot position, with a used or defence id turned into 0; for
            // example slot ids [5, 7] with 7 used give [5, 0].
            for (int i = 0; i < monster_ids.Count; ++i)
            {
                if (usedContainer.Contains(monster_ids[i]))
                {
                    available_monster_ids.Add(0);                 
                }
                else
                {
                    available_monster_ids.Add(monster_ids[i]);
                }
            }
            // HashSet.Add returns false for ids already present, so acceptList gets each owned id
            // once and never a used or defence id; with pairs holding 5, 7 and 9 it becomes {5,
            // 9}.
            for (int i=0; i< mUserMonsterPairList.Count; ++i)
            {
                if (mUserMonsterPairList[i].um1 != null)
                {
                    if (usedContainer.Add(mUserMonsterPairList[i].um1.id))
                        acceptList.Add(mUserMonsterPairList[i].um1.id);
                }
                if (mUserMonsterPairList[i].um2 != null)
                {
                    if (usedContainer.Add(mUserMonsterPairList[i].um2.id))
                        acceptList.Add(mUserMonsterPairList[i].um2.id);
                }
            }
            if( acceptList.Count>0)
                  return true;
        }
        return false;
    }
    
}
