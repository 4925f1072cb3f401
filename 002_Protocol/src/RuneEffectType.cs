namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RuneEffectType")]
  public enum RuneEffectType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RET_None", Value=1)]
    RET_None = 1
  }
}
