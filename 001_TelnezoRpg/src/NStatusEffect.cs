/*
 * Base for battle status effects: subclasses override the empty or default hooks for start, end,
 * ongoing ticks, their holder's attacks, incoming damage, targeting and overwrite checks. The
 * damage hooks share a float multiplier passed by ref, so each effect adds to or subtracts from
 * whatever earlier effects left in it.
 */
using UnityEngine;

public abstract class NStatusEffect : MonsterSettingData.ApplyStatusEffect
{
    protected bool mIsDone;
    public NStatusEffect(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, Protocol.MsgStatusEffect se, int remainTurn) : base(bmoTarget, bmoSource, se, remainTurn)
    {
    }
    public virtual void OnDoAttackSkill(BattleManager.BattleMonsterObject goTarget, BattleManager.BattleMonsterObject myBmo, bool criticalDamageExist, ref float increaseDamageByMul)
    {
    }
    public virtual bool IsAbleToOverwrite(BattleManager.BattleMonsterObject _bmoTarget, BattleManager.BattleMonsterObject _bmoSource, Protocol.MsgStatusEffect _se, int _remainTurn)
    {
        return true;
    }

    public virtual bool IsAbleAddMoreThenOne()
    {
        return false;
    }
    public virtual void OnStart()
    {
    }

    protected virtual void OnEnd()
    {
    }
    /// <summary>
    /// OnEnd runs at most once per instance, so a stat change made in OnStart and undone in OnEnd
    /// is never reversed twice.
    /// </summary>
    public void End()
    {
        if (mIsDone)
            return;
        OnEnd();
        mIsDone = true;
    }

    public virtual BattleManager.BattleMonsterObject OnTargetted(BattleManager.BattleMonsterObject goAttacker)
    {
        return null;
    }

    public virtual void OnGoingDec()
    {

    }

    /// <summary>
    /// An effect whose turn count is 9999 or more reports that it cannot be removed.
    /// </summary>
    public virtual bool IsRemoveAble()
    {
        if (mStatusEffect.turn >= 9999)
            return false;
        return true;
    }

   

    public virtual void OnBeforeDamaged( BattleManager.BattleMonsterObject myBMO, BattleManager.BattleMonsterObject bmoAttacker, bool criticalDamageExist, ref float increaseDamageByMul)
    {

    }
}
