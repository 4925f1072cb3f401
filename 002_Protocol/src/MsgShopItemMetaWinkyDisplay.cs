/*
 * A protobuf-net message contract with no declared fields; every incoming tag ends up in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaWinkyDisplay")]
  public partial class MsgShopItemMetaWinkyDisplay : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaWinkyDisplay() {}


    /// <summary>
    /// Stays null unless protobuf-net is asked to create it for unknown data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
