/// <summary>
/// Lowers the target's ResistValue buff stat by v_float on start and gives the same amount back on
/// end, so a matched start and end leave the stat unchanged.
/// </summary>
public class SEST_N_ResistDown : NStatusEffect
{
    public SEST_N_ResistDown(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override void OnStart()
    {
        base.OnStart();
        this.mGoTarget.battleActor[MonsterBattleActor.BuffStat.ResistValue] -= StatusEffect.v_float;
    }
    protected override void OnEnd()
    {
        base.OnEnd();
        this.mGoTarget.battleActor[MonsterBattleActor.BuffStat.ResistValue] += StatusEffect.v_float;
    }
}
