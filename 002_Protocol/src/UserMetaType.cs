/*
 * Enum of user metadata keys, numbered 1 to 8. protobuf-net sends the integer, and 0 is not a
 * member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"UserMetaType")]
  public enum UserMetaType
  {
    /// <summary>
    /// UMT_All (1) is a value of its own next to the individual keys. Nothing in this enum ties it
    /// to the others, so on the wire it is just another number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UMT_All", Value=1)]
    UMT_All = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"REVIEW_COUNT", Value=2)]
    REVIEW_COUNT = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"UserMetaTypeIsClanCVCPartyJoined", Value=3)]
    UserMetaTypeIsClanCVCPartyJoined = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"UMT_IS_DONE_ARENA_DEFENSE_PLACEMENT", Value=4)]
    UMT_IS_DONE_ARENA_DEFENSE_PLACEMENT = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_VS_CLAN_COMPLETE_TUTORIAL", Value=5)]
    CLAN_VS_CLAN_COMPLETE_TUTORIAL = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_VS_TUTORIAL_DEFENSE_REGIST", Value=6)]
    CLAN_VS_TUTORIAL_DEFENSE_REGIST = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"PromiseAfterReceiveGift", Value=7)]
    PromiseAfterReceiveGift = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"CONTENTS_SUPER_STONE", Value=8)]
    CONTENTS_SUPER_STONE = 8
  }
}
