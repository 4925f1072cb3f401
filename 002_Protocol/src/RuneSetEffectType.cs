/*
 * Enum of rune set effect kinds, valued 1 to 12, which protobuf-net sends as integers.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RuneSetEffectType")]
  public enum RuneSetEffectType
  {
    /// <summary>
    /// RSET_None is 1, so the C# default of 0 is not a named member, and an uninitialised value
    /// matches none of these cases.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RSET_None", Value=1)]
    RSET_None = 1,
    /// <summary>
    /// protobuf-net matches members by the Value in each ProtoEnum attribute, so that value and the
    /// C# constant must stay equal.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Attack", Value=2)]
    Attack = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"AttackPercent", Value=3)]
    AttackPercent = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Defence", Value=4)]
    Defence = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"DefencePercent", Value=5)]
    DefencePercent = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Heal", Value=6)]
    Heal = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"HealPercent", Value=7)]
    HealPercent = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"Hp", Value=8)]
    Hp = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"HpPercent", Value=9)]
    HpPercent = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"CriticalProb", Value=10)]
    CriticalProb = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"CriticalDamage", Value=11)]
    CriticalDamage = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"StatusEffectResistance", Value=12)]
    StatusEffectResistance = 12,
  }
}
