/*
 * Protobuf contract declaring no members, so an instance serializes to zero bytes; fields it does
 * not know are retained in extensionObject and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeArenaMessage")]
  public partial class ReqChangeArenaMessage : global::ProtoBuf.IExtensible
  {
    public ReqChangeArenaMessage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
