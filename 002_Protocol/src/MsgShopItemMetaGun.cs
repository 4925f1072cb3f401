/*
 * An empty protobuf-net message contract; every tag it receives is unknown to it and is held in
 * the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaGun")]
  public partial class MsgShopItemMetaGun : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaGun() {}


    /// <summary>
    /// Stays null until protobuf-net needs to store an unrecognised field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
