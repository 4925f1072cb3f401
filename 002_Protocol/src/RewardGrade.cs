namespace Protocol
{
  /// <summary>A reward's grade: normal, rare, super rare.</summary>
  [global::ProtoBuf.ProtoContract(Name=@"RewardGrade")]
  public enum RewardGrade
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RGrade_N", Value=1)]
    RGrade_N = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"RGrade_R", Value=2)]
    RGrade_R = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"RGrade_SR", Value=3)]
    RGrade_SR = 3
  }
}
