/*
 * A protobuf-net message contract with no declared fields, so any field read for it is kept only
 * in the extension store.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaEquip")]
  public partial class MsgShopItemMetaEquip : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaEquip() {}


    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net creates the extension object lazily, and only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
