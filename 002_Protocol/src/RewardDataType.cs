/*
 * Three reward data kinds numbered 1 to 3; none of them is 0, so default(RewardDataType) equals no
 * declared member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RewardDataType")]
  public enum RewardDataType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RDT_None", Value=1)]
    RDT_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CARD", Value=2)]
    CARD = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ONLY_MONSTER", Value=3)]
    ONLY_MONSTER = 3
  }
}
