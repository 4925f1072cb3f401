namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterElementType")]
  public enum MonsterElementType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ME_None", Value=1)]
    ME_None = 1
  }
}
