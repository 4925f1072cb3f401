namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RuneSetEffectType")]
  public enum RuneSetEffectType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RSET_None", Value=1)]
    RSET_None = 1
  }
}
