/*
 * Declares a protobuf-net message carrying one optional unsigned integer, shop_item_uid, under tag
 * 1, plus storage for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspPromisePackageCheck")]
  public partial class RspPromisePackageCheck : global::ProtoBuf.IExtensible
  {
    public RspPromisePackageCheck() {}

    /// <summary>
    /// Sent as an unsigned varint. Because 0 matches the DefaultValue it is never written, so an
    /// explicit 0 and a missing field decode identically.
    /// </summary>
    private uint _shop_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shop_item_uid
    {
      get { return _shop_item_uid; }
      set { _shop_item_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
