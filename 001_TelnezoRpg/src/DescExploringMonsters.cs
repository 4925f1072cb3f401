/*
 * Fills monster slots with the user monsters sent on an exploration, read from the first five
 * entries of its used-monster uids. Each filled slot's Content/Select child is shown only when sub
 * data is passed and the monster shares a root monster with one of that entry's recommended
 * monsters.
 */
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DescExploringMonsters : MonoBehaviour
{
    [GetComponentInChildren(true)]
    public DlgSubStageSelect_SelectMonsterItem[] exploring_monsters;
    private List<uint> uids = new List<uint>();

    public void SetExploringMonster(MsgUserExploration data, MsgExplorationSubData explorationSubData = null)
    {
        if (this.exploring_monsters == null || 
            data == null)
            return;
        
        int index = 0;
        uids.Clear();
        uids.Add(data.uids_used_monster[0]);
        uids.Add(data.uids_used_monster[1]);
        uids.Add(data.uids_used_monster[2]);
        uids.Add(data.uids_used_monster[3]);
        uids.Add(data.uids_used_monster[4]);

        foreach (var uid in uids)
        {
            if (index >= this.exploring_monsters.Length)
                return;

            MsgUserMonster user_monster = UserDataManager.instance.GetUserMonsterById(uid);
            // Filling stops at the first uid that has no user monster, so later slots keep their
            // earlier content.
            if (user_monster == null)
                return;

            this.exploring_monsters[index].SetData(DlgSubStageSelect_SelectMonsterItem.Mode.UserMonster, user_monster);

            var star = this.exploring_monsters[index].transform.Find("Content/Select");
            if (star != null)
                star.gameObject.SetActive(explorationSubData != null && explorationSubData.IsMonRecomd(user_monster));

            index++;
        }
    }

}
