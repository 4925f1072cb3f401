/*
 * Protobuf contract with no fields of its own, so its payload is empty apart from unknown fields
 * kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLobbyFooter")]
  public partial class ReqLobbyFooter : global::ProtoBuf.IExtensible
  {
    public ReqLobbyFooter() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
