/*
 * Pulls attacks toward the effect's source. On start it gives the source a one-turn be_hated
 * effect, then builds a second message. From then on, OnDoAttackSkill applies that message from
 * the source to whichever monster is being attacked.
 */
using UnityEngine;

public class SEST_N_Provoke : NStatusEffect
{
    private Protocol.MsgStatusEffect provokeMeMsgSE;

    public SEST_N_Provoke(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public override bool IsNeedIcon
    {
        get { return false; }
    }

    public override void OnStart()
    {
        base.OnStart();
        // Both messages are deep clones, so editing their fields leaves the stored mStatusEffect
        // untouched.
        var seMsg = mStatusEffect.DeepClone();
        seMsg.sub_type = Protocol.MsgStatusEffect.StatusEffectSubType.be_hated;
        seMsg.name = TelnezoRpg.GameDataManager.instance.GetStatusEffectName(seMsg);
        seMsg.type = Protocol.MsgStatusEffect.StatusEffectType.be_hated;
        seMsg.target_team = Protocol.MsgStatusEffect.Target_Team.enemy;
        seMsg.how_many = 1;
        seMsg.how_to_find = Protocol.MsgStatusEffect.Fine_Type.random;
        seMsg.timing_option = Protocol.MsgStatusEffect.Timing_Option.turn_start;
        seMsg.turn = 1;
        // The source applies the be_hated message to itself, set to pick one random enemy at turn
        // start and to last a single turn.
        mGoSource.battleActor.ApplyStatusEffect(mGoSource, seMsg);

        provokeMeMsgSE = mStatusEffect.DeepClone();
        provokeMeMsgSE.sub_type = Protocol.MsgStatusEffect.StatusEffectSubType.be_hated_for_monster;
        provokeMeMsgSE.type = Protocol.MsgStatusEffect.StatusEffectType.all_attack_target;
        provokeMeMsgSE.timing_option = Protocol.MsgStatusEffect.Timing_Option.turn_start;
        // The name is looked up after sub_type and type are set, because the lookup takes the
        // edited message.
        provokeMeMsgSE.name = TelnezoRpg.GameDataManager.instance.GetStatusEffectName(provokeMeMsgSE);
        mRemainTurn = -1;
    }


    public override void OnDoAttackSkill(BattleManager.BattleMonsterObject goTarget, BattleManager.BattleMonsterObject myBmo, bool criticalDamageExist, ref float increaseDamageByMul)
    {
        base.OnDoAttackSkill(goTarget, myBmo, criticalDamageExist, ref increaseDamageByMul);
        // The same prepared message object is reused on every call, always with the extra true
        // argument.
        mGoSource.battleActor.ApplyStatusEffect(goTarget, provokeMeMsgSE, true);
    }

    protected override void OnEnd()
    {
        base.OnEnd();
    }
}
