/*
 * Protobuf contract declaring no members, so an instance serializes to zero bytes; fields it does
 * not recognise are stored in extensionObject and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCheckClanName")]
  public partial class ReqCheckClanName : global::ProtoBuf.IExtensible
  {
    public ReqCheckClanName() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
