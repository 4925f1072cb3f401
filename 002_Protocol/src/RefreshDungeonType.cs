/*
 * Has one member, COLOSSUS_RESET, with value 0, so it is also the type's default.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RefreshDungeonType")]
  public enum RefreshDungeonType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"COLOSSUS_RESET", Value=0)]
    COLOSSUS_RESET = 0,
  }
}
