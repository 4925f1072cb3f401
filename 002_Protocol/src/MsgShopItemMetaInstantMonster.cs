/*
 * A protobuf-net message contract that declares no fields of its own; data under any tag survives
 * only through the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaInstantMonster")]
  public partial class MsgShopItemMetaInstantMonster : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaInstantMonster() {}


    /// <summary>
    /// Filled on demand when a stream carries tags this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
