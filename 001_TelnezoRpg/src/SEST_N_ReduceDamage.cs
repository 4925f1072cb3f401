/*
 * Before its holder takes damage, lowers the shared damage multiplier by the effect's v_float;
 * e.g. 0.3 turns 1.0 into 0.7, and changes from other effects accumulate in the same variable.
 */
using UnityEngine;

public class SEST_N_ReduceDamage : NStatusEffect
{
    public SEST_N_ReduceDamage(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }

    public override void OnBeforeDamaged(BattleManager.BattleMonsterObject myBMO, BattleManager.BattleMonsterObject bmoAttacker, bool criticalDamageExist, ref float increaseDamageByMul)
    {
        base.OnBeforeDamaged(myBMO, bmoAttacker, criticalDamageExist, ref increaseDamageByMul);
        increaseDamageByMul -= StatusEffect.v_float;
    }
}
