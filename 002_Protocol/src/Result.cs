namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"Result")]
  public enum Result
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ResultOk", Value=0)]
    ResultOk = 0
  }
}
