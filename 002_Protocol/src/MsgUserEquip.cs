/*
 * Describes one piece of equipment a user holds: its 64-bit id, a 32-bit equip number, tier,
 * experience, a lock flag and an update timestamp. All six are optional varints or a bool. Values
 * equal to zero or false are not written, and they read back as the same defaults.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserEquip")]
  public partial class MsgUserEquip : global::ProtoBuf.IExtensible
  {
    public MsgUserEquip() {}

    /// <summary>
    /// This id is a ulong, while equip_uid below is a uint. Both travel as plain varints, and
    /// nothing here checks or links them.
    /// </summary>
    private ulong _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _equip_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equip_uid
    {
      get { return _equip_uid; }
      set { _equip_uid = value; }
    }
    private uint _tier;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tier
    {
      get { return _tier; }
      set { _tier = value; }
    }
    private uint _exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// Only true is written. An unlocked item and a missing field both read as false.
    /// </summary>
    private bool _locked;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"locked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool locked
    {
      get { return _locked; }
      set { _locked = value; }
    }
    /// <summary>
    /// The field is signed but written as a plain varint, not ZigZag. A negative value therefore
    /// always takes ten bytes, while a value such as 1000 takes two.
    /// </summary>
    private long _update_timestamp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"update_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long update_timestamp
    {
      get { return _update_timestamp; }
      set { _update_timestamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
