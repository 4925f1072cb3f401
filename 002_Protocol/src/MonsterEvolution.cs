/*
 * Evolution states as protobuf enum values numbered 1 to 8 and sent on the wire as integers; zero
 * matches no member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterEvolution")]
  public enum MonsterEvolution
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ME_EVO1", Value=1)]
    ME_EVO1 = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ME_EVO2", Value=2)]
    ME_EVO2 = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ME_EVO3", Value=3)]
    ME_EVO3 = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ME_EVO4", Value=4)]
    ME_EVO4 = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"Elite", Value=5)]
    Elite = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"SPECIAL_EVOLUTION", Value=6)]
    SPECIAL_EVOLUTION = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"SUPER", Value=7)]
    SUPER = 7,
    /// <summary>
    /// EVOLUTION_MAX is the largest value, 8, so any member added with a higher number would lie
    /// above it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EVOLUTION_MAX", Value=8)]
    EVOLUTION_MAX = 8
  }
}
