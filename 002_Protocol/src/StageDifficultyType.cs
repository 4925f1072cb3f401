namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"StageDifficultyType")]
  public enum StageDifficultyType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"SDT_EASY", Value=1)]
    SDT_EASY = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"SDT_NORMAL", Value=2)]
    SDT_NORMAL = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"SDT_HARD", Value=3)]
    SDT_HARD = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"SDT_HELL", Value=4)]
    SDT_HELL = 4
  }
}
