/*
 * Store identifiers carried as protobuf enum values; numbering starts at 1, not 0.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AppStore")]
  public enum AppStore
  {
    [global::ProtoBuf.ProtoEnum(Name=@"AppStoreDev", Value=1)]
    AppStoreDev = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"AppStoreGlobal", Value=2)]
    AppStoreGlobal = 2
  }
}
