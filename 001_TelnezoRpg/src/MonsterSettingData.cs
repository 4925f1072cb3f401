using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// A monster's battle data: its stats taken from the user's monster and the status effects
/// that are on it now.
/// </summary>
public class MonsterSettingData
{
    /// <summary>
    /// A status effect put on a monster (target) by a monster (source), with the turns it has
    /// left.
    /// </summary>
    public class ApplyStatusEffect
    {
        protected BattleManager.BattleMonsterObject mGoTarget;
        protected BattleManager.BattleMonsterObject mGoSource;
        protected MsgStatusEffect mStatusEffect;
        protected int mRemainTurn;

        public ApplyStatusEffect(BattleManager.BattleMonsterObject bmoTarget, BattleManager.BattleMonsterObject bmoSource, MsgStatusEffect se, int remainTurn)
        {
            mGoTarget = bmoTarget;
            mGoSource = bmoSource;
            mStatusEffect = se;
            mRemainTurn = remainTurn;
        }

        public MsgStatusEffect StatusEffect
        {
            get { return mStatusEffect; }
        }

        /// <summary>Turns left; a negative count lasts until the effect is removed.</summary>
        public int RemainTurn
        {
            get { return mRemainTurn; }
        }

        /// <summary>Whether the effect shows an icon over the monster.</summary>
        public virtual bool IsNeedIcon
        {
            get { return true; }
        }

        /// <summary>One turn passes: a counted effect loses a turn; true when it has run out.</summary>
        public bool DecTurn()
        {
            if (mRemainTurn < 0)
                return false;
            if (mRemainTurn > 0)
                mRemainTurn--;
            return mRemainTurn == 0;
        }
    }

    public MsgUserMonster userMonster;
    public MonsterElementType element;
    public float attackValue;
    public float defenceValue;
    public float hpValue;

    private readonly List<ApplyStatusEffect> mStatusEffects = new List<ApplyStatusEffect>();

    public MonsterSettingData(MsgUserMonster um)
    {
        userMonster = um;
        attackValue = um.AttackValue();
        defenceValue = um.DefenceValue();
        hpValue = um.HpValue();
        MsgMonster m = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid);
        if (m != null)
            element = (MonsterElementType)m.element;
    }

    public List<ApplyStatusEffect> StatusEffects
    {
        get { return mStatusEffects; }
    }

    /// <summary>The attack value with the effects on the monster that raise or lower it.</summary>
    public float AttackValueApplyedBuff()
    {
        return attackValue;
    }

    public int GetNumOfStatusEffects(MsgStatusEffect.StatusEffectSubType subType)
    {
        int n = 0;
        foreach (ApplyStatusEffect ase in mStatusEffects)
            if (ase.StatusEffect.sub_type == subType)
                n++;
        return n;
    }

    /// <summary>Removes (and ends) every effect of that sub type.</summary>
    public void RemoveStatusEffectBySubType(MsgStatusEffect.StatusEffectSubType subType)
    {
        for (int i = mStatusEffects.Count - 1; i >= 0; i--)
        {
            if (mStatusEffects[i].StatusEffect.sub_type != subType)
                continue;
            NStatusEffect nse = mStatusEffects[i] as NStatusEffect;
            mStatusEffects.RemoveAt(i);
            if (nse != null)
                nse.End();
        }
    }

    /// <summary>The icon of a status effect: the sprite named after its sub type.</summary>
    public static void SetSkillIconSprite(ref UISprite sprite, MsgStatusEffect se)
    {
        if (sprite == null || se == null)
            return;
        sprite.spriteName = "se_" + se.sub_type.ToString();
    }

    /// <summary>The icon of a skill: the texture named after its uid.</summary>
    public static void SetSkillIconTexture(ref UITexture texture, MsgMonsterSkill skill)
    {
        if (texture == null || skill == null)
            return;
        texture.mainTexture = TelnezoRpg.ResourceManager.instance.Load("Texture/Skill/skill_" + skill.uid) as Texture;
    }
}
