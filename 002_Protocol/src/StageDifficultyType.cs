/*
 * Enum of stage difficulties, numbered 1 to 7 and sent by protobuf-net as integers, with no zero
 * member.
 */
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
    SDT_HELL = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"SUPERIOR", Value=5)]
    SUPERIOR = 5,
    /// <summary>
    /// NORMAL (6) is a separate value from SDT_NORMAL (2), so code that compares against one will
    /// not match the other.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=6)]
    NORMAL = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"STAGE_DIFFICULTY_COMMON", Value=7)]
    STAGE_DIFFICULTY_COMMON = 7
  }
}
