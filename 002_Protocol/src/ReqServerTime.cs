/*
 * Protobuf-net request with no fields of its own and an empty wire form; unknown fields are kept
 * in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqServerTime")]
  public partial class ReqServerTime : global::ProtoBuf.IExtensible
  {
    public ReqServerTime() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
