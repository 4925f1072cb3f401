namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterRuneSlotShape")]
  public enum MonsterRuneSlotShape
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MRSS_None", Value=1)]
    MRSS_None = 1
  }
}
