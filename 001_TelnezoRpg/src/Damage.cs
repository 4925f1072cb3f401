using UnityEngine;

/// <summary>
/// One hit of damage dealt to a battle monster: its amount, its kind and who dealt it.
/// </summary>
public class Damage
{
    public enum DamageType
    {
        Normal,
    }

    /// <summary>Index of the hit within its attack (0 for a single hit).</summary>
    public int hitIdx;
    public int value;
    public DamageType type;
    /// <summary>True when the damage comes from a status effect ticking, not from a skill.</summary>
    public bool byStatusEffect;
    /// <summary>The actor that dealt the damage, when it is known.</summary>
    public MonsterBattleActor attacker;
    /// <summary>The setting data of whoever dealt the damage.</summary>
    public MonsterSettingData attackerMsd;

    public Damage(int hitIdx, int value, DamageType type, bool byStatusEffect)
    {
        this.hitIdx = hitIdx;
        this.value = value;
        this.type = type;
        this.byStatusEffect = byStatusEffect;
    }

    public Damage(int hitIdx, int value, DamageType type, MonsterBattleActor attacker)
        : this(hitIdx, value, type, true)
    {
        this.attacker = attacker;
        if (attacker != null)
            this.attackerMsd = attacker.CurrMonsterSettingData;
    }
}
