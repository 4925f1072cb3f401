/*
 * Declares an empty protobuf-net contract: nothing is serialized except unknown fields that the
 * extension object captured during a read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspServerTime")]
  public partial class RspServerTime : global::ProtoBuf.IExtensible
  {
    public RspServerTime() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
