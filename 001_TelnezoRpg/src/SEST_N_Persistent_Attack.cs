/*
 * Rewards repeated attacks on one monster: each attack skill raises the damage multiplier by
 * v_float times a stack count that grows with every consecutive hit on the same target.
 */
using UnityEngine;

public class SEST_N_Persistent_Attack : NStatusEffect
{
    /// <summary>
    /// The target of the previous attack; hitting a different monster resets the stack.
    /// </summary>
    BattleManager.BattleMonsterObject recorded_target;
    public int current_stack;

    public SEST_N_Persistent_Attack(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }

    public override void OnDoAttackSkill(BattleManager.BattleMonsterObject goTarget, BattleManager.BattleMonsterObject myBmo, bool criticalDamageExist, ref float increaseDamageByMul)
    {
        base.OnDoAttackSkill(goTarget, myBmo, criticalDamageExist, ref increaseDamageByMul);

        // The first hit on a new target counts as stack 0, so with v_float 0.1 the third hit in a
        // row adds 0.2.
        if (recorded_target != goTarget)
        {
            current_stack = 0;
            recorded_target = goTarget;
        }
        else
        {
            current_stack++;
        }

        // The count is capped at 6, so the bonus never exceeds six times v_float.
        if (current_stack > 6) current_stack = 6;

        increaseDamageByMul += mStatusEffect.v_float * current_stack;

        Debug.LogError("statck : " + current_stack);
        Debug.LogError("increaseDamageByMul : " + increaseDamageByMul);

    }

    public override bool IsAbleToOverwrite(BattleManager.BattleMonsterObject _bmoTarget, BattleManager.BattleMonsterObject _bmoSource, Protocol.MsgStatusEffect _se, int _remainTurn)
    {
        // A reapplication with at least as many turns takes over its turns and message and returns
        // true; a shorter one is rejected and leaves this effect as it is.
        if(mRemainTurn <= _remainTurn)
        {
            mRemainTurn = _remainTurn;
            mStatusEffect = _se;
            return true;
        }
        return false;
    }
}
