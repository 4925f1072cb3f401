/*
 * Runs a boss monster's extra battle skills. SetData turns the stage monster's boss_skills ids
 * into status effects, and every query filters that list by sub-type through GetBossStatusEffects.
 * ApplyHit counts hits and may mark the attacker for a hit-back, which ApplyOngoingHpDec then
 * applies to that attacker before clearing the mark. The ApplyOngoing coroutine counts turns and
 * runs the add-status and heal skills whose turn condition is met, pausing two seconds after each
 * one. IsIgnorableStatusEffect lets the boss skip obstacle effects when it owns the matching
 * skill.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Protocol;
using TelnezoRpg;

public class MonsterBattleActor_Boss : MonoBehaviour
{
    private MsgStageMonster mStageMonster;
    private MonsterBattleActor mMonsterBattleActor;
    private MonsterSettingData mMonsterSettingData;
    private BattleManager mBattleManager;
    /// <summary>
    /// Filled only by SetData and null until then, so any method that reads it needs SetData called
    /// first.
    /// </summary>
    private List<MsgStatusEffect> mStatusEffects;
    /// <summary>
    /// Counts calls to ApplyOngoing; SetData does not reset it.
    /// </summary>
    private int mTurnCnt;
    /// <summary>
    /// Counts calls to ApplyHit; SetData does not reset it.
    /// </summary>
    private int mHitCnt;
    /// <summary>
    /// Attacker marked by ApplyHit for a pending hit-back; ApplyOngoingHpDec reads and clears it.
    /// </summary>
    private MonsterBattleActor mHitAttacker;
    
    public List<MsgStatusEffect> StatusEffects
    {
        get
        {
            return mStatusEffects;
        }
    }
        
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
    
    }
    
    /// <summary>
    /// Applies the hit-back only when targetMba is the attacker ApplyHit marked and the boss is
    /// still alive.
    /// </summary>
    public void ApplyOngoingHpDec(MonsterBattleActor targetMba)
    {
        if(targetMba != null && mHitAttacker != null && targetMba == mHitAttacker && mMonsterBattleActor.IsDead == false)
        {
            List<MsgStatusEffect> list = GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType.status_boss_hit_back);
            foreach(var v in list)
            {
                mHitAttacker.CurrMonsterSettingData.AddStatusEffect(v);
                // Only the first hit-back effect is added, even if the boss has several.
                break;
            }
        }
        // Cleared on every call, so a mark cannot carry over to a later attack.
        mHitAttacker = null;
    }
    
    /// <summary>
    /// Counts this hit and returns true at the first hit-triggered hit-back effect for which
    /// Utils.Modulus of the hit count by cond_count is zero, remembering targetMba for
    /// ApplyOngoingHpDec.
    /// </summary>
    public bool ApplyHit(MonsterBattleActor targetMba)
    {
        mHitCnt++;
        List<MsgStatusEffect> list = GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType.status_boss_hit_back);
        foreach(var v in list)
        {
            if(v.boss_self.cond == MsgStatusEffect.StatusEffectTriggerCond.cond_hit)
            {
                if(Utils.Modulus(mHitCnt , v.boss_self.cond_count) == 0)
                {
                    mHitAttacker = targetMba;
                    return true;
                }
            }
        }
        return false;
    }
    
    
    IEnumerator ApplyBossAddStatus()
    {
        var statusEffectList = GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType.status_boss_add_status);
        foreach(var v in statusEffectList)
        {
            if(v.boss_self.cond == MsgStatusEffect.StatusEffectTriggerCond.cond_ongoning)
            {
                if(Utils.Modulus(mTurnCnt , v.boss_self.cond_count) == 0)
                {
                    // Attack and defence both rise by the same v_float percentage.
                    mMonsterSettingData.monsterStat.AddAttackByPercent(v.v_float);
                    mMonsterSettingData.monsterStat.AddDefenceByPercent(v.v_float);
                    mMonsterBattleActor.ShowStatusEffectTxt(v);
                    // Each triggered effect pauses the coroutine two seconds before the next
                    // effect is checked.
                    yield return new WaitForSeconds(2.0f);
                }
            }
        }
    }
    
    IEnumerator ApplyBossHeal()
    {
        var statusEffectList = GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType.status_boss_heal);
        foreach(var v in statusEffectList)
        {
            if(v.boss_self.cond == MsgStatusEffect.StatusEffectTriggerCond.cond_ongoning)
            {
                if(Utils.Modulus(mTurnCnt , v.boss_self.cond_count) == 0)
                {
                    // The int cast drops the fraction: a Heal() of 150 with v_float 0.25 gives
                    // 37.5, healed as 37.
                    var heal = mMonsterSettingData.Heal() * v.v_float;
                    mMonsterBattleActor.HPHealByOnGoing((int)heal);
                    mMonsterBattleActor.ShowStatusEffectTxt(v);
                    yield return new WaitForSeconds(2.0f);
                }
            }
        }
    }
    
    public IEnumerator ApplyOngoing()
    {
        // Counted before the checks, so the first call tests turn 1.
        mTurnCnt++;
        // Add-status skills run to completion before any heal skill starts.
        yield return StartCoroutine(ApplyBossAddStatus());
        yield return StartCoroutine(ApplyBossHeal());
    }
    
    /// <summary>
    /// True when the boss ignores st: a not-effective-obstacle skill covers seven obstacle types
    /// including search and sleep, while a wall-bash skill covers only five.
    /// </summary>
    public bool IsIgnorableStatusEffect(MsgStatusEffect.StatusEffectSubType st)
    {
        var list = GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType.status_boss_not_effective_obstacle);
        if(list.Count > 0)
        {
            if(st == MsgStatusEffect.StatusEffectSubType.status_freeze || st == MsgStatusEffect.StatusEffectSubType.status_paralysis ||
                st == MsgStatusEffect.StatusEffectSubType.status_confusion || st == MsgStatusEffect.StatusEffectSubType.status_sealed ||
                st == MsgStatusEffect.StatusEffectSubType.status_stun || st == MsgStatusEffect.StatusEffectSubType.status_search ||
                st == MsgStatusEffect.StatusEffectSubType.status_sleep)
            {
                return true;
            }
        }
        
        var list2 = GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType.status_boss_wall_bash);
        if(list2.Count > 0)
        {
            if(st == MsgStatusEffect.StatusEffectSubType.status_freeze || st == MsgStatusEffect.StatusEffectSubType.status_paralysis ||
                st == MsgStatusEffect.StatusEffectSubType.status_confusion || st == MsgStatusEffect.StatusEffectSubType.status_sealed ||
                st == MsgStatusEffect.StatusEffectSubType.status_stun )
            {
                return true;
            }
        }

        return false;
    }
    
    public List<MsgStatusEffect> GetBossStatusEffects(MsgStatusEffect.StatusEffectSubType st)
    {
        // A new list on each call, kept in mStatusEffects order and empty when nothing matches.
        var list = new List<MsgStatusEffect>();
        foreach(var v in mStatusEffects)
        {
            if(v.sub_type == st)
            {
                list.Add(v);
            }
        }
        return list;
    }
    
    /// <summary>Takes back the attack and defence its add-status skills gave the boss.</summary>
    public void ResetAddValues()
    {
        mMonsterSettingData.monsterStat.ResetAddValues();
    }

    public void SetData(MsgStageMonster sm , MonsterBattleActor mba , MonsterSettingData msd , BattleManager bm)
    {
        mStageMonster = sm;
        mMonsterBattleActor = mba;
        mMonsterSettingData = msd;
        mBattleManager = bm;
        mStatusEffects = new List<MsgStatusEffect>();
        // With no stage monster the list stays empty, so the boss has no extra skills.
        if(mStageMonster != null)
        {
            foreach(var v in mStageMonster.boss_skills)
            {
                // Skill ids with no status effect are skipped, and repeated ids add the effect
                // again.
                var se = GameDataManager.instance.GetStatusEffect(v);
                if(se != null)
                {
                    mStatusEffects.Add(se);
                }
            }
        }
    }
}
