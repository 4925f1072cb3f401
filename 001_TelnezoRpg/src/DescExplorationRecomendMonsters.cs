/*
 * Fills a row of monster item slots with the up to five recommended monsters of an exploration
 * entry. Each one is looked up in game data and converted to a display monster before it is shown.
 * Filling stops at the first uid with no monster data or when the slots run out, and later slots
 * keep what they showed before.
 */
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DescExplorationRecomendMonsters : MonoBehaviour
{
    [GetComponentInChildren(true)]
    public DlgSubStageSelect_SelectMonsterItem[] recomend_monsters;
    private List<uint> uids = new List<uint>();
    
    public void SetRecomendMonster(MsgExplorationSubData data)
    {
        if (this.recomend_monsters == null)
            return;

        int index = 0;
        uids.Clear();
        uids.Add(data.recomd_starmon1);
        uids.Add(data.recomd_starmon2);
        uids.Add(data.recomd_starmon3);
        uids.Add(data.recomd_starmon4);
        uids.Add(data.recomd_starmon5);

        foreach (var uid in uids)
        {
            // With only three slots, the fourth and fifth uids are never looked up.
            if (index >= this.recomend_monsters.Length)
                return;

            MsgMonster monster = GameDataManager.instance.GetMonster(uid);
            if (monster == null)
                return;

            MsgUserMonster user_monster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade);

            this.recomend_monsters[index].SetData(user_monster, false, false, false, true);
            index++;
        }
    }

}
