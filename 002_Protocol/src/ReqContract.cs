/*
 * Protobuf contract with no declared fields. An instance carries only unknown fields captured on
 * read, and with none it encodes to an empty payload.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqContract")]
  public partial class ReqContract : global::ProtoBuf.IExtensible
  {
    public ReqContract() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
