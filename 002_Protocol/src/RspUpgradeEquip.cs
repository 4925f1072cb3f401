/*
 * Response message with one optional MsgUserEquip in field 1. When the field is absent on the
 * wire, the property stays null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpgradeEquip")]
  public partial class RspUpgradeEquip : global::ProtoBuf.IExtensible
  {
    public RspUpgradeEquip() {}

    /// <summary>
    /// IsRequired false with DefaultValue(null) tells protobuf-net not to write a null value. Null
    /// and absent therefore look the same to a reader, who must null-check.
    /// </summary>
    private MsgUserEquip _user_equip = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserEquip user_equip
    {
      get { return _user_equip; }
      set { _user_equip = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
