/// <summary>
/// Adds the effect's v_float to the target's Criticals buff stat on start and subtracts the same
/// amount on end, so one start and one end leave the stat unchanged.
/// </summary>
public class SEST_N_CriticalsUp : NStatusEffect
{
    public SEST_N_CriticalsUp(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override void OnStart()
    {
        base.OnStart();
        this.mGoTarget.battleActor[MonsterBattleActor.BuffStat.Criticals] += StatusEffect.v_float;
    }
    protected override void OnEnd()
    {
        base.OnEnd();
        this.mGoTarget.battleActor[MonsterBattleActor.BuffStat.Criticals] -= StatusEffect.v_float;
    }
}
