namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"UserMetaValueType")]
  public enum UserMetaValueType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UMVT_Bool", Value=1)]
    UMVT_Bool = 1
  }
}
