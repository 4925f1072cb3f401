namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"UserMetaValueType")]
  public enum UserMetaValueType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UMVT_Bool", Value=1)]
    UMVT_Bool = 1,
    // the same value under the name the game's scripts use
    UMVT_BOOL = UMVT_Bool
  }
}
