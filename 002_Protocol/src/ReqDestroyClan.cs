/*
 * Protobuf contract with no fields of its own. Anything present in a received payload is held in
 * the extension object and written again when the instance is re-serialized.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDestroyClan")]
  public partial class ReqDestroyClan : global::ProtoBuf.IExtensible
  {
    public ReqDestroyClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
