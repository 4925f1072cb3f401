/*
 * Message contract with no declared fields of its own. Every field read from the wire goes into
 * the extension object and is written back unchanged on the next serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgJojeShopItemAddInfo")]
  public partial class MsgJojeShopItemAddInfo : global::ProtoBuf.IExtensible
  {
    public MsgJojeShopItemAddInfo() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
