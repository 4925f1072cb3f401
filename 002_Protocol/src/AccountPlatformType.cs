namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AccountPlatformType")]
  public enum AccountPlatformType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"APT_None", Value=1)]
    APT_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Cmct", Value=2)]
    Cmct = 2
  }
}
