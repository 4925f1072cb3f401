/*
 * Two stat modes, DEFAULT (1) and BALANCE (2); zero is not a member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterStatType")]
  public enum MonsterStatType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT", Value=1)]
    DEFAULT = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BALANCE", Value=2)]
    BALANCE = 2
  }
}
