using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// A monster's data on its model: the textures it wears, and in battle its stats taken from the
/// user's monster and the status effects that are on it now.
/// </summary>
public class MonsterSettingData : MonoBehaviour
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

    /// <summary>The model's texture and base texture (a costume's while it wears one).</summary>
    public string ResourceName;
    public string BaseResourceName;

    public MonsterSettingData()
    {
    }

    public MonsterSettingData(MsgUserMonster um)
    {
        userMonster = um;
        attackValue = um.AttackValue();
        defenceValue = um.DefenceValue();
        hpValue = um.HpValue();
        UserMonster = new TelnezoRpg.EncProto<MsgUserMonster>(um, false);
        monsterStat = new MonsterStat(this);
        MsgMonster m = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid);
        if (m != null)
        {
            element = (MonsterElementType)m.element;
            TelnezoRpg.GameDataManager gdm = TelnezoRpg.GameDataManager.instance;
            DefaultSkill = gdm.GetMonsterSkill(m.default_skill);
            DefaultSkillStatusEffectBeyond = gdm.GetStatusEffect(m.default_skill_status_effect_beyond);
            ActiveSkill = gdm.GetMonsterSkill(m.active_skill);
            ActiveSkillStatusEffectBeyond = gdm.GetStatusEffect(m.active_skill_status_effect_beyond);
            CondActiveSkill = gdm.GetMonsterSkill(m.cond_active_skill);
            CondActiveSkillStatusEffectBeyond = gdm.GetStatusEffect(m.cond_active_skill_status_effect_beyond);
        }
    }

    /// <summary>The monster's skills and their beyond effects from the monster table; null where it has none.</summary>
    public MsgMonsterSkill DefaultSkill { get; private set; }
    public MsgStatusEffect DefaultSkillStatusEffectBeyond { get; private set; }
    public MsgMonsterSkill ActiveSkill { get; private set; }
    public MsgStatusEffect ActiveSkillStatusEffectBeyond { get; private set; }
    public MsgMonsterSkill CondActiveSkill { get; private set; }
    public MsgStatusEffect CondActiveSkillStatusEffectBeyond { get; private set; }

    /// <summary>Takes the user's monster (kept encoded) in place of the one it was made with.</summary>
    public void SetUserMonster(TelnezoRpg.EncProto<MsgUserMonster> um)
    {
        userMonster = um.RawObject;
        UserMonster = um;
    }

    /// <summary>The user's monster kept encoded in memory, as the battle's notices read it.</summary>
    public TelnezoRpg.EncProto<MsgUserMonster> UserMonster { get; private set; }

    /// <summary>The stats that effects raise while the battle lasts.</summary>
    public MonsterStat monsterStat { get; private set; }

    /// <summary>The HP a full heal gives back: the monster's HP.</summary>
    public float Heal()
    {
        return hpValue;
    }

    /// <summary>Puts an effect on the monster itself for the effect's turns.</summary>
    public void AddStatusEffect(MsgStatusEffect se)
    {
        mStatusEffects.Add(new ApplyStatusEffect(null, null, se, (int)se.turn));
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
