/*
 * History entry direction, numbered from 0, so a default field reads as Attack.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CVCHistoryType")]
  public enum CVCHistoryType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Attack", Value=0)]
    Attack = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Defence", Value=1)]
    Defence = 1,
  }
}
