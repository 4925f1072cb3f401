namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AccountPlatformType")]
  public enum AccountPlatformType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"APT_None", Value=1)]
    APT_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GC", Value=2)]
    GC = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"OFFLINE", Value=3)]
    OFFLINE = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Cmct", Value=4)]
    Cmct = 4,
    // the guest account, under the name the support packages use
    GUEST = Cmct,
    /// <summary>A guest, signed into no platform: OFFLINE under the name the recommended party panel reads.</summary>
    GuestAccount = OFFLINE
  }
}
