/*
 * Rune colours as protobuf enum values numbered 1 to 12, each sent as its integer.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterRuneColor")]
  public enum MonsterRuneColor
  {
    /// <summary>
    /// MRC_None is 1, not 0, so a zero-initialised field is neither none nor a colour. The colours
    /// follow in order from 2 (Red) to 12 (White).
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MRC_None", Value=1)]
    MRC_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Red", Value=2)]
    Red = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Orange", Value=3)]
    Orange = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Yellow", Value=4)]
    Yellow = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"LightGreen", Value=5)]
    LightGreen = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Green", Value=6)]
    Green = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"Emarald", Value=7)]
    Emarald = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"Blue", Value=8)]
    Blue = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"Purple", Value=9)]
    Purple = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"Pink", Value=10)]
    Pink = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"Scarlet", Value=11)]
    Scarlet = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"White", Value=12)]
    White = 12,
  }
}
