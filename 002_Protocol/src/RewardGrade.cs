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
    RGrade_SR = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"RANK_4", Value=4)]
    RANK_4 = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"RANK_5", Value=5)]
    RANK_5 = 5,
    // The names the clan versus clan result reads for the two top grades.
    SPECIAL = RANK_4,
    LEGENDARY = RANK_5
  }
}
