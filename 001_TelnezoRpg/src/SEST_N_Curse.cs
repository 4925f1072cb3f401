/// <summary>
/// Each ongoing tick deals damage equal to the source's buffed attack value times v_float,
/// truncated to int and credited to the source; e.g. 1000 attack and 0.3 give 300. Several copies
/// may stack on one target.
/// </summary>
public class SEST_N_Curse : NStatusEffect
{
    public SEST_N_Curse(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override void OnGoingDec()
    {
        base.OnGoingDec();
        Damage dmg = new Damage(0, (int)(mGoSource.settingData.AttackValueApplyedBuff() * StatusEffect.v_float), Damage.DamageType.Normal, true);
        dmg.attackerMsd = mGoSource.settingData;
        mGoTarget.battleActor.DamagedByOnGoingDecHp(dmg);
    }

    public override bool IsAbleAddMoreThenOne()
    {
        return true;
    }
}
