/*
 * Declares a protobuf-net message that defines no tags, so every field in a decoded stream is
 * treated as unknown and kept for re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspServerEventList")]
  public partial class RspServerEventList : global::ProtoBuf.IExtensible
  {
    public RspServerEventList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
