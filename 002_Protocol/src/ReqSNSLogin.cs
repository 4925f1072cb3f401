/*
 * Protobuf-net request with no fields of its own, so it encodes empty; the extension object keeps
 * any unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSNSLogin")]
  public partial class ReqSNSLogin : global::ProtoBuf.IExtensible
  {
    public ReqSNSLogin() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
