/*
 * Redirects attacks aimed at its holder: OnTargetted returns the effect's source instead of the
 * base class's null.
 */
using UnityEngine;

public class SEST_N_ProtectTarget : NStatusEffect
{
    public SEST_N_ProtectTarget(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override BattleManager.BattleMonsterObject OnTargetted(BattleManager.BattleMonsterObject goAttacker)
    {
        return mGoSource;
    }
}
