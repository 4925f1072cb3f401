/*
 * Response message holding a repeated list of MsgUserShopItemBundle entries in field 1, each
 * written as its own nested message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserShopItemBundle")]
  public partial class RspUserShopItemBundle : global::ProtoBuf.IExtensible
  {
    public RspUserShopItemBundle() {}

    /// <summary>
    /// The list is getter-only and readonly, so it is never replaced or null. protobuf-net appends
    /// items it reads, so deserializing into an existing instance adds to what it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserShopItemBundle> _user_shop_item_bundles = new global::System.Collections.Generic.List<MsgUserShopItemBundle>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user_shop_item_bundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserShopItemBundle> user_shop_item_bundles
    {
      get { return _user_shop_item_bundles; }
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
