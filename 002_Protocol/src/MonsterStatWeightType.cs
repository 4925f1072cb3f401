/*
 * Stat weight kinds as protobuf enum values numbered 1 to 30 with no gaps. Each name has its own
 * number, with no aliases, and only the number is written on the wire.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterStatWeightType")]
  public enum MonsterStatWeightType
  {
    /// <summary>
    /// None is 1 rather than 0, so a zero-initialised field matches no member at all.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
    None = 1,
    /// <summary>
    /// Several groups differ only in spelling or case, such as Normal (2), NORMAL (3),
    /// MonsterStatWeightNormal (21) and MonsterStatWeightType_Normal (22). Each is a separate
    /// value, so compare them by member and not by a normalised name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=2)]
    Normal = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=3)]
    NORMAL = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT", Value=4)]
    DEFAULT = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"Base", Value=5)]
    Base = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"MIN", Value=6)]
    MIN = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"MEDIUM", Value=7)]
    MEDIUM = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"CENTER", Value=8)]
    CENTER = 8,
    /// <summary>
    /// BALANCE (9) and Balance (10) are likewise two values whose names clash when compared without
    /// case.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BALANCE", Value=9)]
    BALANCE = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"Balance", Value=10)]
    Balance = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"MAX", Value=11)]
    MAX = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"BEST", Value=12)]
    BEST = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"ALL", Value=13)]
    ALL = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"HP", Value=14)]
    HP = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"RARE", Value=15)]
    RARE = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"Special", Value=16)]
    Special = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"Leader", Value=17)]
    Leader = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"random", Value=18)]
    random = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_1", Value=19)]
    TYPE_1 = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"MSWT_1", Value=20)]
    MSWT_1 = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterStatWeightNormal", Value=21)]
    MonsterStatWeightNormal = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterStatWeightType_Normal", Value=22)]
    MonsterStatWeightType_Normal = 22,
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterStatWeightType_Good", Value=23)]
    MonsterStatWeightType_Good = 23,
    /// <summary>
    /// STAT_WEIGHT_ATK (24) and STAT_WEIGHT_ATTACK (25) are also distinct numbers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STAT_WEIGHT_ATK", Value=24)]
    STAT_WEIGHT_ATK = 24,
    [global::ProtoBuf.ProtoEnum(Name=@"STAT_WEIGHT_ATTACK", Value=25)]
    STAT_WEIGHT_ATTACK = 25,
    [global::ProtoBuf.ProtoEnum(Name=@"STAT_WEIGHT_HEALTH", Value=26)]
    STAT_WEIGHT_HEALTH = 26,
    [global::ProtoBuf.ProtoEnum(Name=@"SWT_LEADER_SKILL_2", Value=27)]
    SWT_LEADER_SKILL_2 = 27,
    [global::ProtoBuf.ProtoEnum(Name=@"SwtTypeWeight3x", Value=28)]
    SwtTypeWeight3x = 28,
    [global::ProtoBuf.ProtoEnum(Name=@"WEIGHT_BEST10", Value=29)]
    WEIGHT_BEST10 = 29,
    /// <summary>
    /// 30 is the highest value. A new member takes 31, and existing numbers must stay fixed because
    /// messages carry them.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MONSTER_STAT_WEIGHT_TYPE_MASTERY", Value=30)]
    MONSTER_STAT_WEIGHT_TYPE_MASTERY = 30
  }
}
