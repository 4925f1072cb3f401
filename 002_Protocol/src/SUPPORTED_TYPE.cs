/*
 * Single-member enum; FRIEND is 1, so 0 names no value.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"SUPPORTED_TYPE")]
  public enum SUPPORTED_TYPE
  {
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND", Value=1)]
    FRIEND = 1,
  }
}
