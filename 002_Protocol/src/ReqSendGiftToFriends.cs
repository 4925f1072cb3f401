/*
 * Protobuf-net request declaring no fields, so it encodes as an empty body; the extension object
 * keeps any fields it does not recognise.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSendGiftToFriends")]
  public partial class ReqSendGiftToFriends : global::ProtoBuf.IExtensible
  {
    public ReqSendGiftToFriends() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
