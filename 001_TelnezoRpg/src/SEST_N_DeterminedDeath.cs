/// <summary>
/// When an ongoing tick finds one turn remaining, deals int.MaxValue - 1 damage to its own target.
/// It accepts an overwrite only when the incoming remaining turn count is lower than the current
/// one, returning false for an equal or longer count.
/// </summary>
public class SEST_N_DeterminedDeath : NStatusEffect
{
    public SEST_N_DeterminedDeath(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override void OnGoingDec()
    {
        base.OnGoingDec();
        if (RemainTurn == 1)
        {
            Damage dmg = new Damage(0, int.MaxValue - 1, Damage.DamageType.Normal, mGoTarget.battleActor);
            mGoTarget.battleActor.DamagedByOnGoingDecHp(dmg);
        }
    }
    public override bool IsAbleToOverwrite(BattleManager.BattleMonsterObject _bmoTarget, BattleManager.BattleMonsterObject _bmoSource, Protocol.MsgStatusEffect _se, int _remainTurn)
    {
        return _remainTurn < RemainTurn;
    }
}
