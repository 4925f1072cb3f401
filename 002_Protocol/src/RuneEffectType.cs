/*
 * Enum of rune effect kinds, numbered 1 to 24, which protobuf-net encodes as its integer value.
 */
namespace Protocol
{
  /// <summary>
  /// default(RuneEffectType) is 0, which names no member here. An unassigned value or a cast from 0
  /// therefore matches none of these cases.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RuneEffectType")]
  public enum RuneEffectType
  {
    /// <summary>
    /// RET_None takes 1 rather than 0, so the "none" case stays apart from the C# default of 0.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RET_None", Value=1)]
    RET_None = 1,
    /// <summary>
    /// Values 2 to 12 use short names and 13 to 24 a prefixed family. These are separate values, so
    /// Atk (2) and RuneEffectType_attack (13) never compare equal.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Atk", Value=2)]
    Atk = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"AtkPercent", Value=3)]
    AtkPercent = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Def", Value=4)]
    Def = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"DefPercent", Value=5)]
    DefPercent = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Heal", Value=6)]
    Heal = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"HealPercent", Value=7)]
    HealPercent = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"Hp", Value=8)]
    Hp = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"HpPercent", Value=9)]
    HpPercent = 9,
    /// <summary>
    /// Values 2 to 12 share numbers with the RuneSetEffectType members of similar names. A cast
    /// between the two enums maps by number, so AtkPercent (3) becomes AttackPercent (3).
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CriticalProb", Value=10)]
    CriticalProb = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"CriticalDamage", Value=11)]
    CriticalDamage = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"StatusEffectResistance", Value=12)]
    StatusEffectResistance = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_attack", Value=13)]
    RuneEffectType_attack = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_defence", Value=14)]
    RuneEffectType_defence = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_heal", Value=15)]
    RuneEffectType_heal = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_hp", Value=16)]
    RuneEffectType_hp = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_attack_rate", Value=17)]
    RuneEffectType_attack_rate = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_defence_rate", Value=18)]
    RuneEffectType_defence_rate = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_heal_rate", Value=19)]
    RuneEffectType_heal_rate = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_hp_rate", Value=20)]
    RuneEffectType_hp_rate = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_critical", Value=21)]
    RuneEffectType_critical = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_critical_prob", Value=22)]
    RuneEffectType_critical_prob = 22,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_status_effect_resistance", Value=23)]
    RuneEffectType_status_effect_resistance = 23,
    /// <summary>
    /// RuneEffectType_status_critical_resistance (24) is the highest value and has no short-named
    /// counterpart among 2 to 12.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RuneEffectType_status_critical_resistance", Value=24)]
    RuneEffectType_status_critical_resistance = 24,
  }
}
