/*
 * Declares a protobuf-net message that defines no tags, so every field in a decoded stream is
 * treated as unknown and kept for re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspRefreshDungeonHistory")]
  public partial class RspRefreshDungeonHistory : global::ProtoBuf.IExtensible
  {
    public RspRefreshDungeonHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
