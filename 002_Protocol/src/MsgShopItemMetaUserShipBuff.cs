/*
 * A protobuf-net message holding one optional uint, encoded as a varint rather than the fixed 4
 * bytes used by most uints in this protocol.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaUserShipBuff")]
  public partial class MsgShopItemMetaUserShipBuff : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaUserShipBuff() {}


    /// <summary>
    /// Varint encoding keeps small counts compact, so 5 takes one payload byte; a value of 0 is
    /// skipped entirely.
    /// </summary>
    private uint _allies;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint allies
    {
      get { return _allies; }
      set { _allies = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
