namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BoosterType")]
  public enum BoosterType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NO_BOOSTER", Value=1)]
    NO_BOOSTER = 1
  }
}
