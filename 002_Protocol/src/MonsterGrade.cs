/*
 * Monster grades as protobuf enum values numbered 1 to 13 without gaps; only the numbers travel on
 * the wire.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterGrade")]
  public enum MonsterGrade
  {
    /// <summary>
    /// Normal (1) and NORMAL (2) differ only in letter case yet are distinct numbers, so a
    /// case-insensitive name match cannot tell them apart.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=1)]
    Normal = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=2)]
    NORMAL = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"B", Value=3)]
    B = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"S", Value=4)]
    S = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"SSS", Value=5)]
    SSS = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"PLATINUM", Value=6)]
    PLATINUM = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"SCALE_1", Value=7)]
    SCALE_1 = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"GRD_4_P1", Value=8)]
    GRD_4_P1 = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterGrade_Master", Value=9)]
    MonsterGrade_Master = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterGrade_Diamond", Value=10)]
    MonsterGrade_Diamond = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"MONSTER_GRADE_6", Value=11)]
    MONSTER_GRADE_6 = 11,
    /// <summary>
    /// MonsterGrade_Legend (12) and MonsterGradeLegend (13) are likewise distinct values despite
    /// near-equal names.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterGrade_Legend", Value=12)]
    MonsterGrade_Legend = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"MonsterGradeLegend", Value=13)]
    MonsterGradeLegend = 13
  }
}
