/*
 * On each refresh, rolls the festival's super evolution count on the counter, passing a rolling
 * value of 1 the first time and 0 afterwards. Missing user or festival data skips the update.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_FestivalPanel_Status : DlgSuperEvolutionFestival_BaseBox
{
    private int mRollingPageCnt = 1;

    protected override void Refresh()
    {
        MsgUserSuperEvolutionFestival userFestival = SEFManager.instance.UserSuperEvolutionFestival;

        if (null == userFestival)
            return;

        MsgSuperEvolutionFestival curFestival = SEFManager.instance.SuperEvolutionFestival;
        if (null == curFestival)
            return;

        this.StartCoroutine(this.UpdateCounter((int)curFestival.super_evolution_count, this.mRollingPageCnt));
        this.mRollingPageCnt = 0;
    }
}
