namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"StageDifficultyType")]
  public enum StageDifficultyType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"SDT_EASY", Value=1)]
    SDT_EASY = 1
  }
}
