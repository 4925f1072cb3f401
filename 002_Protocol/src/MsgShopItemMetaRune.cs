/*
 * A protobuf-net message contract with no fields of its own; anything sent under it is kept in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaRune")]
  public partial class MsgShopItemMetaRune : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaRune() {}


    /// <summary>
    /// Allocated by protobuf-net only when an undeclared tag has to be stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
