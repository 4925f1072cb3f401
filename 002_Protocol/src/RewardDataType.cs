namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RewardDataType")]
  public enum RewardDataType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RDT_None", Value=1)]
    RDT_None = 1
  }
}
