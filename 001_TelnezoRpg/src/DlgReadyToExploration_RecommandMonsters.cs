/*
 * Shows the five recommended monsters of an exploration's data in up to five child monster items.
 * Each recommended uid is looked up and converted to a display monster before it is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgReadyToExploration_RecommandMonsters : MonoBehaviour
{
    /// <summary>
    /// Sized to the five recommended uids; entries beyond the number of child items stay null.
    /// </summary>
    private DlgClanReadyToBattle_ReadyMonsterItem[] mRecommendMonsters = new DlgClanReadyToBattle_ReadyMonsterItem[5];

    List<uint> uids = new List<uint>();


    public void init(MsgExplorationSubData data)
    {
        if (data == null) return;

        int icount = 0;

        // The child items are gathered again on every init, inactive ones included, so the array
        // is ready before it is filled.
        FillRecommendMonsters();

        uids.Clear();

        uids.Add(data.recomd_starmon1);
        uids.Add(data.recomd_starmon2);
        uids.Add(data.recomd_starmon3);
        uids.Add(data.recomd_starmon4);
        uids.Add(data.recomd_starmon5);

        // The uid order gives the slot order, so the first recommendation goes in the first child
        // item.
        foreach(var item in uids)
        {
            MsgMonster monster = GameDataManager.instance.GetMonster(item, true);
            MsgUserMonster userd = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, MonsterStatWeightType.None);
            // The entries of mRecommendMonsters are filled from the child monster items before use.
            mRecommendMonsters[icount].SetData(userd, false, true, false);
            icount++;
        }
    }

    private void FillRecommendMonsters()
    {
        DlgClanReadyToBattle_ReadyMonsterItem[] items = GetComponentsInChildren<DlgClanReadyToBattle_ReadyMonsterItem>(true);
        for (int i = 0; i < items.Length && i < mRecommendMonsters.Length; i++)
            mRecommendMonsters[i] = items[i];
    }
}
