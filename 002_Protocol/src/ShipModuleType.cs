namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ShipModuleType")]
  public enum ShipModuleType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"SMT_ENGINE", Value=1)]
    SMT_ENGINE = 1
  }
}
