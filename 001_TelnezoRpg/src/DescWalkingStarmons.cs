/*
 * Fills child monster slots, in list order, with the user monsters for a given list of uids.
 * Filling stops when the slots run out or at the first uid that has no user monster.
 */
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DescWalkingStarmons : MonoBehaviour
{
    [GetComponentInChildren(true)]
    public DlgSubStageSelect_SelectMonsterItem[] recomend_monsters;

    public void SetWalkingStarMons(List<uint> uids)
    {
        uint index = 0;
        foreach (var uid in uids)
        {
            if (index >= this.recomend_monsters.Length)
                return;

            MsgUserMonster user_monster = UserDataManager.instance.GetUserMonsterById(uid);
            if (user_monster == null)
                return;

            this.recomend_monsters[index].SetData(user_monster, false, true, false, true);
            index++;
        }
    }
}
