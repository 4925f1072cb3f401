/*
 * Rune slot shapes: 1 means none and 2 is the only shape, with zero matching no member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterRuneSlotShape")]
  public enum MonsterRuneSlotShape
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MRSS_None", Value=1)]
    MRSS_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"RUNE_SLOT_SHAPE_A", Value=2)]
    RUNE_SLOT_SHAPE_A = 2
  }
}
