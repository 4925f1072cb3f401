/*
 * Storage kinds, where MONSTER (value 1) is the only member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterStorageType")]
  public enum MonsterStorageType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MONSTER", Value=1)]
    MONSTER = 1
  }
}
