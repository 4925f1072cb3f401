namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterRuneUIAction")]
  public enum MonsterRuneUIAction
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Upgrade", Value=1)]
    Upgrade = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Keep", Value=2)]
    Keep = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"UnEquip", Value=3)]
    UnEquip = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Sell", Value=4)]
    Sell = 4,
  }
}
