/*
 * Before its holder takes damage, lowers the shared damage multiplier by a flat 1, not by the
 * effect's own value, so 1.5 becomes 0.5; the result is written to the error log.
 */
using UnityEngine;

public class SEST_N_PassiveReduceDamage : NStatusEffect
{
    public SEST_N_PassiveReduceDamage(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override void OnBeforeDamaged(BattleManager.BattleMonsterObject myBMO, BattleManager.BattleMonsterObject bmoAttacker, bool criticalDamageExist, ref float increaseDamageByMul)
    {
        base.OnBeforeDamaged(myBMO, bmoAttacker, criticalDamageExist, ref increaseDamageByMul);
        increaseDamageByMul -= 1;
        Debug.LogError("increaseDamaged : " + increaseDamageByMul);
    }

}
