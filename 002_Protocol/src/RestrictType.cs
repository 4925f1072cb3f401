/*
 * Enum with a single member, RT_None = 1; default(RestrictType) is 0, which has no name.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"RestrictType")]
  public enum RestrictType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RT_None", Value=1)]
    RT_None = 1
  }
}
