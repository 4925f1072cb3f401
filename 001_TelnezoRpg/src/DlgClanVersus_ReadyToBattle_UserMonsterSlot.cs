/*
 * Manages the formation teams of the guild battle preparation screen and keeps the monster list in
 * step with them. SetOurTeamRoot must run first: it stores the list manager and registers each
 * child team, and later calls rely on both. Loading picks the saved formation for the current
 * battle from the remaining battle count, filters it through the list manager and fills four
 * positions per team. Adding or removing a monster goes to the first team that accepts it, then
 * fires the count-changed callback and updates the list's check marks. MonsterSlot builds the
 * outgoing formation message in team order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;


/// <summary>
/// ギルド対戦準備画面モンスター配置クラス
/// </summary>
public class DlgClanVersus_ReadyToBattle_UserMonsterSlot : DlgBaseReadyToBattle_UserMonsterSlot
{
    DlgClanVersus_ReadyToBattle_UserMonsterList mListManager;

    /// <summary>
    /// スロットに入っているモンスターの数
    /// </summary>
    public int SlotMonsterCnt
    {
        get
        {
            // Sum over all registered teams; 0 before SetOurTeamRoot has added any.
            int cnt = 0;
            foreach (DlgClanReadyToBattle_ReadyMonsterTeam team in mMonsterTeams)
            {
                cnt += team.GetCntOfUserMonster();
            }
            return cnt;
        }
    }

    /// <summary>
    /// 1つでも空いている班があったらtrueを返す
    /// </summary>
    /// <returns></returns>
    public bool HasNoMonsterSlot()
    {
        // Returns true as soon as one team holds no monster; with no teams registered it returns
        // false.
        foreach (DlgClanReadyToBattle_ReadyMonsterTeam team in mMonsterTeams)
        {
            if (team.GetCntOfUserMonster() == 0)
            {
                return true;
            }
        }
        return false;
    }

    public MsgUserCVCMonsterSlot MonsterSlot
    {
        get
        {
            // Ids are appended team by team, so the message order matches the team order used when
            // loading.
            MsgUserCVCMonsterSlot monsterSlot = new MsgUserCVCMonsterSlot();
            foreach (DlgClanReadyToBattle_ReadyMonsterTeam team in mMonsterTeams)
            {
                List<UInt64> ids = team.UserMonsterIdList;
                monsterSlot.monster_ids.AddRange(ids);
            }
            MsgUserCVCMember mem = UserDataManager.instance.UserClanMyCVCMember;
            // Remaining battle count 3, 2 and 1 map to the first, second and third formation; any
            // other value falls back to the first.
            CVCMonsterSlotType type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_1st;
            if (mem.remain_battle_count == 3)
            {
                type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_1st;
            }
            else if (mem.remain_battle_count == 2)
            {
                type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_2nd;
            }
            else if (mem.remain_battle_count == 1)
            {
                type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_3rd;
            }
            monsterSlot.slot_type = type;
            return monsterSlot;
        }
    }

    /// <summary>
    /// UserClanMyCVCMemberのremain_battle_countを参考にしてリロード
    /// </summary>
    public void LoadUserMonsterSlot()
    {
        MsgUserCVCMember mem = UserDataManager.instance.UserClanMyCVCMember;
        // Same count-to-formation mapping as MonsterSlot; with no saved formation of that type
        // nothing is loaded.
        CVCMonsterSlotType type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_1st;
        if (mem.remain_battle_count == 3)
        {
            type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_1st;
        }
        else if (mem.remain_battle_count == 2)
        {
            type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_2nd;
        }
        else if (mem.remain_battle_count == 1)
        {
            type = CVCMonsterSlotType.Cvc_Monster_Slot_Type_Of_3rd;
        }
        MsgUserCVCMonsterSlot monsterSlot = UserDataManager.instance.GetUserCVCMonsterSlotByType(type);
        if (monsterSlot != null)
        {
            SetUserMonsterSlotByList(monsterSlot.monster_ids);
        }
    }

    public override void SetUserMonsterSlotByList(List<UInt64> l)
    {
        Clear();
        HashSet<UInt64> monter_id_conainer = new HashSet<UInt64>();
        List<UInt64> available_monster_ids = new List<UInt64>();
        // When the list manager accepts no monster, no team is filled.
        if (mListManager.GetActiveMonsterBySlotIds(l, ref available_monster_ids, ref monter_id_conainer))
        {
            // cnt advances four per team, so team i reads entries 4i to 4i+3;
            // available_monster_ids needs four entries per team, where 0 stands for a used or
            // defence monster.
            int cnt = 0;
            foreach (DlgClanReadyToBattle_ReadyMonsterTeam team in mMonsterTeams)
            {
                bool hasAssociates;
                team.ForceSetUserMonsterToIdx(0, GetUserMonsterById(available_monster_ids[cnt++], monter_id_conainer, out hasAssociates), hasAssociates, true);
                team.ForceSetUserMonsterToIdx(1, GetUserMonsterById(available_monster_ids[cnt++], monter_id_conainer, out hasAssociates), hasAssociates, true);
                team.ForceSetUserMonsterToIdx(2, GetUserMonsterById(available_monster_ids[cnt++], monter_id_conainer, out hasAssociates), hasAssociates, true);
                team.ForceSetUserMonsterToIdx(3, GetUserMonsterById(available_monster_ids[cnt++], monter_id_conainer, out hasAssociates), hasAssociates, true);
            }
        }
    }

    /// <summary>
    /// 対象のTransformを子にもつReadyMonsterTeamを自身に登録する
    /// </summary>
    /// <param name="trRoot"></param>
    public void SetOurTeamRoot(Transform trRoot, DlgClanVersus_ReadyToBattle_UserMonsterList listManager)
    {
        // Only direct children of trRoot with the team component are registered, each wired back
        // to this manager before SetHandler.
        mListManager = listManager;
        foreach (Transform t in trRoot)
        {
            DlgClanReadyToBattle_ReadyMonsterTeam mt = t.GetComponent<DlgClanReadyToBattle_ReadyMonsterTeam>();
            if (mt != null)
            {
                mt.UserMonsterSlotManager = this;
                mt.SetHandler();
                mMonsterTeams.Add(mt);
            }
        }
    }

    /// <summary>
    /// 自身の編成にUserMonster が登録されているかどうか
    /// </summary>
    /// <param name="um"></param>
    /// <returns></returns>
    public override bool IsContainUserMonster(MsgUserMonster um)
    {
        foreach (DlgClanReadyToBattle_ReadyMonsterTeam team in mMonsterTeams)
        {
            if (team.IsContainUserMonster(um)) return true;
        }
        return false;
    }

    /// <summary>
    /// UserMonsterを登録する（する事ができるとき）
    /// </summary>
    /// <param name="um">登録するモンスター</param>
    public override bool AddUserMonster(MsgUserMonster um)
    {
        for (int i = 0; i < mMonsterTeams.Count; i++)
        {
            int r;
            DlgClanReadyToBattle_ReadyMonsterTeam team = mMonsterTeams[i];
            // The first team, in registration order, that returns an index of 0 or more takes the
            // monster; returns false when none does.
            if ((r = team.AddUserMonster(um,i,false)) > -1)
            {
                r += (4 * i);
                if (SetOnSlotMonsterCntChanged != null)
                {
                    SetOnSlotMonsterCntChanged();
                }
                // Checking the monster in the list also greys out others of its evolution line.
                mListManager.SetCheckMarkToUserMonsterListItem(um, true);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// UserMonsterを削除する
    /// </summary>
    /// <param name="um">削除するモンスター</param>
    /// <returns>削除時はtrue</returns>
    public override bool RemoveUserMonster(MsgUserMonster um)
    {
        for (int i = 0; i < mMonsterTeams.Count; i++)
        {
            int r;
            DlgClanReadyToBattle_ReadyMonsterTeam team = mMonsterTeams[i];
            // Mirrors AddUserMonster: the first team that held the monster releases it, and its
            // list check mark is cleared.
            if ((r = team.RemoveUserMonster(um,false)) > -1)
            {
                r += (4 * i);
                if (SetOnSlotMonsterCntChanged != null)
                {
                    SetOnSlotMonsterCntChanged();
                }
                mListManager.SetCheckMarkToUserMonsterListItem(um, false);
                return true;
            }
        }
        return false;
    }


    public override void SetCheckMarkToUserMonsterListItem(MsgUserMonster um, bool showCheck)
    {
        // Notifies listeners before the list manager updates its marks.
        if (SetOnSlotMonsterCntChanged != null)
        {
            SetOnSlotMonsterCntChanged();
        }
        mListManager.SetCheckMarkToUserMonsterListItem(um, showCheck);
    }

}
