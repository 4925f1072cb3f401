/*
 * Pairs shop_item_uid with left_count as optional unsigned varints 1 and 2. Instances carry no
 * behaviour beyond serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserShopItemBundle")]
  public partial class MsgUserShopItemBundle : global::ProtoBuf.IExtensible
  {
    public MsgUserShopItemBundle() {}

    private uint _shop_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shop_item_uid
    {
      get { return _shop_item_uid; }
      set { _shop_item_uid = value; }
    }
    /// <summary>
    /// left_count is never checked or decremented here; it is stored as given. 0 is omitted on the
    /// wire, so a receiver sees the same 0 whether or not it was sent.
    /// </summary>
    private uint _left_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left_count
    {
      get { return _left_count; }
      set { _left_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
