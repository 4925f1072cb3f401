namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RuneEffectType")]
  public enum RuneEffectType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RET_None", Value=1)]
    RET_None = 1,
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
    [global::ProtoBuf.ProtoEnum(Name=@"CriticalProb", Value=10)]
    CriticalProb = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"CriticalDamage", Value=11)]
    CriticalDamage = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"StatusEffectResistance", Value=12)]
    StatusEffectResistance = 12,
  }
}
