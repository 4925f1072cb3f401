/*
 * Builds the user monster list for exploration as rows of two and feeds them to an infinite table
 * view. Data must be set before SetScrollView, because building the rows reads the exploration's
 * uid to filter the cached monsters. Along the way it groups list entries by root monster uid.
 * When one monster is checked, every other monster with the same root is marked used in both the
 * visible cells and the row data, so it can't be picked too.
 */
using System;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;
using UnityEngine;

public class DlgReadyToExploration_UserMonsterList
{
    /// <summary>
    /// Links a user monster id to the row that holds it, so a row can be updated without searching
    /// all rows.
    /// </summary>
    private struct MonsterPairItemInfo
    {
        public ulong idMonster;
        public DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pairItem;
        public MonsterPairItemInfo(ulong id, DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair)
        {
            idMonster = id;
            pairItem = pair;
        }
    }
    
    private UIInfiniteTableView mMonsterListView = null;
    private DlgReadyToExploration_UserMonsterSlot mSlot = null;
    public List<MsgUserMonster> userMonsterList = null;

    private MsgExplorationSubData mData; 

    private List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair> mUserMonsterPairList = new List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair>();
    /// <summary>
    /// Maps a root monster uid to every listed monster that shares that root.
    /// </summary>
    private Dictionary<uint, List<MonsterPairItemInfo>> mAssocBaseUid2Id = new Dictionary<uint, List<MonsterPairItemInfo>>();

    public MsgExplorationSubData Data
    {
        set
        {
            mData = value;
        }
    }

    /// <summary>
    /// Fills rows in list order and starts a new row only when the last one is full, so five
    /// monsters give rows of 2, 2 and 1.
    /// </summary>
    private void MakeUserMonsterPairList()
    {
        mUserMonsterPairList.Clear();
        userMonsterList = TelnezoRpg.UserDataManager.instance.GetCachedUserMonsterList_WithOutExploration(TelnezoRpg.UserDataManager.CachedUserMonsterList.SortRule.Grade, mData.uid);
        
        foreach(var item in userMonsterList)
        {
            DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair = null;
            if (mUserMonsterPairList.Count == 0)
            {
                mUserMonsterPairList.Add(new DlgClanReadyToBattle_UserMonsterList.UserMonsterPair());
            }
            pair = mUserMonsterPairList[mUserMonsterPairList.Count - 1];
            if (pair.IsFull())
            {
                mUserMonsterPairList.Add(new DlgClanReadyToBattle_UserMonsterList.UserMonsterPair());
                pair = mUserMonsterPairList[mUserMonsterPairList.Count - 1];
            }

            MsgMonster userM = TelnezoRpg.GameDataManager.instance.GetMonster(item.monster_uid, true);

            List<MonsterPairItemInfo> lstID = null;
            if (userM != null && mAssocBaseUid2Id.TryGetValue(userM.root_monster_uid, out lstID))
            {
                lstID.Add(new MonsterPairItemInfo(item.id, pair));
            }
            else
            {
                lstID = new List<MonsterPairItemInfo>();
                lstID.Add(new MonsterPairItemInfo(item.id, pair));
                mAssocBaseUid2Id.Add(userM.root_monster_uid, lstID);
            }

            pair.AddUserMonster(item, false);
        }
    }

    public void SetScrollView(UIInfiniteTableView monsterListView, DlgReadyToExploration_UserMonsterSlot slot)
    {
        mMonsterListView = monsterListView;
        mSlot = slot;

        MakeUserMonsterPairList();

        List<DlgClanReadyToBattle_UserMonsterList.UserMonsterPair> umList = mUserMonsterPairList;
        // The cell callback reads from the same pair objects that
        // SetCheckMarkToUserMonsterListItem later changes, so the state shown stays current as
        // cells scroll.
        mMonsterListView.Init(umList.Count, (cellItem, index) =>
        {
            if(index < 0 || index >= umList.Count) return;
            GameObject obj = cellItem.Target;
            if (obj == null) return;
            DlgReadyToExploration_UserMonsterItemPair pairItem = obj.GetComponent<DlgReadyToExploration_UserMonsterItemPair>();
            if (pairItem == null) return;
            pairItem.UserMonsterSlot = mSlot;
            pairItem.SetUserMonsterPair(umList[index]);
        });
        mMonsterListView.ResetPosition();
    }

    /// <summary>
    /// Updates the visible cell first, then the row data, so rows not on screen show the mark when
    /// they scroll in.
    /// </summary>
    public void SetCheckMarkToUserMonsterListItem(MsgUserMonster um, bool showCheck)
    {
        foreach (Transform child in mMonsterListView.transform)
        {
            DlgReadyToExploration_UserMonsterItemPair dlgItem = child.GetComponent<DlgReadyToExploration_UserMonsterItemPair>();
            if(dlgItem != null && dlgItem.SetCheckMonsterItem(um, showCheck))
            {
                break;
            }
        }

        foreach (var pair in mUserMonsterPairList)
        {
            pair.SetCheck(um, showCheck);
        }

        if(mAssocBaseUid2Id != null)
        {
            List<MonsterPairItemInfo> lstItem = null;
            MsgMonster userM = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid, true);
            if (userM != null && mAssocBaseUid2Id.TryGetValue(userM.root_monster_uid, out lstItem))
            {
                for (int j = 0; j < lstItem.Count; j++)
                {
                    // The monster itself is skipped; only the others with the same root get the
                    // used state, which is set when showCheck is true and cleared when it is
                    // false.
                    if(lstItem[j].idMonster != um.id)
                    {
                        foreach (Transform child in mMonsterListView.transform)
                        {
                            DlgReadyToExploration_UserMonsterItemPair dlgItem = child.GetComponent<DlgReadyToExploration_UserMonsterItemPair>();
                            if (dlgItem != null)
                            {
                                if (dlgItem.SetUsedMonsterItem(lstItem[j].idMonster, showCheck))
                                {
                                    break;
                                }
                            }
                        }

                        MonsterPairItemInfo info = lstItem[j];
                        info.pairItem.SetUsed(lstItem[j].idMonster, showCheck);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills acceptList with the listed monster ids that can still be chosen given the slotted
    /// monster ids, and returns true when at least one is accepted. acceptList must not be null,
    /// since it is cleared first.
    /// </summary>
    public bool GetActiveMonsterBySlotIds(List<ulong> monster_ids, ref HashSet<ulong> acceptList)
    {
        acceptList.Clear();

        if (monster_ids != null && monster_ids.Count > 0)
        {
            HashSet<ulong> alreadySetList = new HashSet<ulong>();

            for (int i = 0; i < monster_ids.Count; ++i)
            {
                MsgUserMonster myslot = TelnezoRpg.UserDataManager.instance.GetUserMonsterById(monster_ids[i], true);
                if (myslot != null)
                {
                    MsgMonster myslotM = TelnezoRpg.GameDataManager.instance.GetMonster(myslot.monster_uid, true);
                    
                    List<MonsterPairItemInfo> lstAssoc = null;
                    if (myslotM != null && mAssocBaseUid2Id.TryGetValue(myslotM.root_monster_uid, out lstAssoc))
                    {
                        for(int j = 0; j < lstAssoc.Count; ++j)
                        {
                            MonsterPairItemInfo cur = lstAssoc[j];
                            // The slotted monster itself is left out of the blocked set, so it
                            // stays acceptable.
                            if (cur.idMonster != myslot.id)
                            {
                                alreadySetList.Add(lstAssoc[j].idMonster);
                            }
                        }
                    }
                }
            }

            // HashSet.Add returns false for an id already present, so blocked ids and repeats are
            // skipped. With A in the slot, B sharing its root and C unrelated, the blocked set is
            // {B} and A and C are accepted.
            for (int i = 0; i < mUserMonsterPairList.Count; ++i)
            {
                if (mUserMonsterPairList[i].um1 != null)
                {
                    if (alreadySetList.Add(mUserMonsterPairList[i].um1.id) == true)
                    {
                        acceptList.Add(mUserMonsterPairList[i].um1.id);
                    }
                }
                if (mUserMonsterPairList[i].um2 != null)
                {
                    if (alreadySetList.Add(mUserMonsterPairList[i].um2.id) == true)
                    {
                        acceptList.Add(mUserMonsterPairList[i].um2.id);
                    }
                }
            }

            if (acceptList.Count > 0)
                return true;
        }

        return false;
    }
}
