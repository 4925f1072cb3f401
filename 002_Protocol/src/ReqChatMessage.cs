/*
 * Protobuf contract without members, so an instance serializes to zero bytes; any unknown fields
 * met on read are held in extensionObject and re-emitted.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChatMessage")]
  public partial class ReqChatMessage : global::ProtoBuf.IExtensible
  {
    public ReqChatMessage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
