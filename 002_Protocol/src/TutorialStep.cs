/*
 * Enum of tutorial steps, numbered 1 to 6 and sent as integers by protobuf-net, with no zero
 * member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"TutorialStep")]
  public enum TutorialStep
  {
    [global::ProtoBuf.ProtoEnum(Name=@"PLAY_SUMMON_RESULT_SKIP", Value=1)]
    PLAY_SUMMON_RESULT_SKIP = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"LOBBY_EVOLVE", Value=2)]
    LOBBY_EVOLVE = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GetFirstClothes", Value=3)]
    GetFirstClothes = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EXTERNAL_DETAIL_START", Value=4)]
    EXTERNAL_DETAIL_START = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_STONEDIVIDE_TRAINER", Value=5)]
    TUTORIAL_STONEDIVIDE_TRAINER = 5,
    /// <summary>
    /// FINISH holds the highest value, 6. Renumbering the steps would change what values already
    /// stored or sent mean.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FINISH", Value=6)]
    FINISH = 6
  }
}
