/*
 * When an attack skill is reported, consumes every stun_N_curse_explosion effect on the attacked
 * monster and turns their count into extra damage multiplier.
 */
using System.Collections.Generic;
using UnityEngine;

public class SEST_N_CurseExplosion : NStatusEffect
{
    public SEST_N_CurseExplosion(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }

    public override void OnDoAttackSkill(BattleManager.BattleMonsterObject goTarget, BattleManager.BattleMonsterObject myBmo, bool criticalDamageExist, ref float increaseDamageByMul)
    {
        base.OnDoAttackSkill(goTarget, myBmo, criticalDamageExist, ref increaseDamageByMul);
        int num = goTarget.battleActor.CurrMonsterSettingData.GetNumOfStatusEffects(Protocol.MsgStatusEffect.StatusEffectSubType.stun_N_curse_explosion);
        // The cap is read from the game setting skill.explosion.max.value; a missing setting or a
        // value of zero means no cap applies.
        float? maxValue = TelnezoRpg.GameDataManager.GetSetting("skill.explosion.max.value")?.v_float;

        // E.g. 3 stacks at 0.2 give 0.6; with a cap of 0.5 the bonus becomes 0.5.
        float value = num * StatusEffect.v_float;
        if (maxValue.HasValue && maxValue.GetValueOrDefault() != 0 && value > maxValue.GetValueOrDefault())
            value = maxValue.Value;

        // The stacks are removed only after counting, so the next attack on that monster starts
        // again from zero.
        goTarget.battleActor.CurrMonsterSettingData.RemoveStatusEffectBySubType(Protocol.MsgStatusEffect.StatusEffectSubType.stun_N_curse_explosion);
        increaseDamageByMul += value;
    }
}
