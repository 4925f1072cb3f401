/*
 * Raises the target's Penestrait buff stat by the effect's v_float on start and lowers it by the
 * same amount on end, so a matched start and end leave it unchanged.
 */
using UnityEngine;

public class SEST_N_Penetrate_Up : NStatusEffect
{
    public SEST_N_Penetrate_Up(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override void OnStart()
    {
        this.mGoTarget.battleActor[MonsterBattleActor.BuffStat.Penestrait] += mStatusEffect.v_float;
    }
    protected override void OnEnd()
    {
        this.mGoTarget.battleActor[MonsterBattleActor.BuffStat.Penestrait] -= mStatusEffect.v_float;
    }
}
