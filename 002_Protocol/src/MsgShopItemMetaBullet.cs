/*
 * Declares a protobuf-net message with no fields of its own. Any tags it receives are kept in the
 * extension object and written out again on encode.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaBullet")]
  public partial class MsgShopItemMetaBullet : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaBullet() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
