/*
 * Fills each child PayBackReward slot from one payback message, pairing slot i with reward entry i
 * and flagging the last slot as final, so pbd.rewards needs at least as many entries as there are
 * slots.
 */
using UnityEngine;
using System.Collections.Generic;

using Protocol;

public class DescPayBackRewards : MonoBehaviour {

    [GetComponentInChildren(true)]
    public PayBackReward[] rewards;

    public void MakePayBackRewards( MsgPayBackData pbd )
    {
        if (rewards == null)
        {
            return;
        }

        List<MsgPayBackConditionData> reward_datas = pbd.rewards;
        for (int i = 0; i < rewards.Length; ++i)
        {
            rewards[i].Init();
            rewards[i].SetData(reward_datas[i], pbd, (uint)i, i == rewards.Length - 1);
        }
    }



}
