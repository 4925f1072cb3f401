/*
 * Protobuf contract declaring no members, so it serializes to zero bytes; any unknown fields met
 * while reading are stored in extensionObject and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqApplyClan")]
  public partial class ReqApplyClan : global::ProtoBuf.IExtensible
  {
    public ReqApplyClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
