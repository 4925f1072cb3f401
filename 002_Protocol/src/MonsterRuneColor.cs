namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterRuneColor")]
  public enum MonsterRuneColor
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MRC_None", Value=1)]
    MRC_None = 1
  }
}
