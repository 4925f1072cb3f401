/*
 * Shows share-reward progress and opens the poll dialog, refreshing itself when that dialog
 * reports closing.
 */
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_Facebook : DlgSuperEvolutionFestival_BaseBox
{
    private int mRollingCnt = 1;

    protected override void Awake()
    {
        base.Awake();

        this.SetBtnHandler("Contents/BtnPromise", "OnBtnPromise");
    }

    protected override void Refresh()
    {
        base.Refresh();

        MsgUserSuperEvolutionFestival userFestival = SEFManager.instance.UserSuperEvolutionFestival;

        if (null == userFestival)
            return;

        MsgSuperEvolutionFestival curFestival = SEFManager.instance.SuperEvolutionFestival;
        if (null == curFestival)
            return;

        // The counter is the sum of both monsters' share counts, for example 120 + 80 = 200.
        uint curPromiseCnt = curFestival.mon_1_share_count + curFestival.mon_2_share_count;

        this.UpdateNextReward(MsgSuperEvolutionFestivalReward.Type.SHARE, userFestival.receive_share_reward_idx, curPromiseCnt);

        this.StartCoroutine(this.UpdateCounter((int)curPromiseCnt, this.mRollingCnt));
        this.mRollingCnt = 0;
    }

    private void OnBtnPromise()
    {
        if (null != this.OnBtnCloseFestival && this.OnBtnCloseFestival()) return;

        var dialog = Dialog.Create<DlgSuperEvolutionFestivalPoll>() as DlgSuperEvolutionFestivalPoll;

        // Only a "Close" message triggers a Refresh, so the counts update after the poll is
        // dismissed.
        dialog.SetOnDialogMsg = (msg) =>
        {
            if ("Close" == msg)
            {
                this.Refresh();
            }
        };

        // Forwards the poll's close check to this box's handler, so both dialogs use the same
        // test; a missing handler counts as false.
        dialog.OnBtnCloseFestival = () =>
        {
            return null != this.OnBtnCloseFestival && this.OnBtnCloseFestival();
        };
    }
}
