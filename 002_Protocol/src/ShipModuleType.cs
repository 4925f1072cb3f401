namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ShipModuleType")]
  public enum ShipModuleType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"SMT_ENGINE", Value=1)]
    SMT_ENGINE = 1,
    // the engine is the option module, under the name the module dialogs use
    OPTION = SMT_ENGINE,
    [global::ProtoBuf.ProtoEnum(Name=@"ATK", Value=2)]
    ATK = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"DEF", Value=3)]
    DEF = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EXP", Value=4)]
    EXP = 4
  }
}
