/*
 * Reports one package item: shop_item_uid, a PackageItemState, left_count, a 64-bit
 * repurchasable_time, a receive_reward list of ints and purchase_count. Scalar fields are skipped
 * on the wire at their defaults. For package_item_state this means Unpurchased is never written,
 * and an absent state reads back as Unpurchased.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PackageItemData")]
  public partial class PackageItemData : global::ProtoBuf.IExtensible
  {
    public PackageItemData() {}

    private uint _shop_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shop_item_uid
    {
      get { return _shop_item_uid; }
      set { _shop_item_uid = value; }
    }
    /// <summary>
    /// The state is stored as given; nothing here enforces an order of transitions between
    /// PackageItemState values.
    /// </summary>
    private PackageItemState _package_item_state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"package_item_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(PackageItemState))]
    public PackageItemState package_item_state
    {
      get { return _package_item_state; }
      set { _package_item_state = value; }
    }
    private uint _left_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"left_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left_count
    {
      get { return _left_count; }
      set { _left_count = value; }
    }
    /// <summary>
    /// repurchasable_time is an unsigned 64-bit value, and this code fixes no unit for it. 0 is the
    /// default and is left off the wire.
    /// </summary>
    private ulong _repurchasable_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"repurchasable_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong repurchasable_time
    {
      get { return _repurchasable_time; }
      set { _repurchasable_time = value; }
    }
    /// <summary>
    /// The list reference is fixed and deserialization adds to it. Duplicates are kept, since a
    /// List does no de-duplication.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _receive_reward = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// DataFormat.Default on int means a varint, so a negative entry such as -1 costs ten bytes.
    /// Each element is written under its own key 0x28.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"receive_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<int> receive_reward
    {
      get { return _receive_reward; }
    }
    private uint _purchase_count;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"purchase_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint purchase_count
    {
      get { return _purchase_count; }
      set { _purchase_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
