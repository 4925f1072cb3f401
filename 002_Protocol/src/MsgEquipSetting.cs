/*
 * Holds equipment settings as a protobuf message: grade, rare, tier and exp_stone_grade numbers,
 * three prices and two experience amounts. The first four numbers are fixed32 and the two exp
 * values are varints, so the wire type differs by tag and must be kept when the schema changes.
 * The price submessages can be null and are written only when set. Every scalar is dropped on
 * write when it equals its default of 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEquipSetting")]
  public partial class MsgEquipSetting : global::ProtoBuf.IExtensible
  {
    public MsgEquipSetting() {}


    /// <summary>
    /// Fixed32 at tag 1, so every nonzero grade costs five bytes including its tag. A grade of 0 is
    /// dropped as the default.
    /// </summary>
    private uint _grade;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    private uint _rare;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rare
    {
      get { return _rare; }
      set { _rare = value; }
    }

    private uint _tier;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tier
    {
      get { return _tier; }
      set { _tier = value; }
    }

    private uint _exp_stone_grade;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp_stone_grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp_stone_grade
    {
      get { return _exp_stone_grade; }
      set { _exp_stone_grade = value; }
    }

    /// <summary>
    /// Null means no sell price is sent, and a reader then gets null back, not an empty MsgPrice.
    /// </summary>
    private MsgPrice _sell_price = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }

    /// <summary>
    /// Follows the same null rule as sell_price, at tag 6.
    /// </summary>
    private MsgPrice _upgrade_price = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"upgrade_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice upgrade_price
    {
      get { return _upgrade_price; }
      set { _upgrade_price = value; }
    }

    /// <summary>
    /// Follows the same null rule, at tag 7.
    /// </summary>
    private MsgPrice _unequip_price = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unequip_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice unequip_price
    {
      get { return _unequip_price; }
      set { _unequip_price = value; }
    }

    /// <summary>
    /// A varint: 100 encodes in one byte, 1000 in two and 20000 in three. A value of 0 is omitted.
    /// </summary>
    private uint _upgrade_need_exp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"upgrade_need_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint upgrade_need_exp
    {
      get { return _upgrade_need_exp; }
      set { _upgrade_need_exp = value; }
    }

    /// <summary>
    /// Also a varint, at tag 9. Changing its DataFormat would change the wire type, which would
    /// then no longer match what the other side writes for tag 9.
    /// </summary>
    private uint _upgrade_growup_exp;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"upgrade_growup_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint upgrade_growup_exp
    {
      get { return _upgrade_growup_exp; }
      set { _upgrade_growup_exp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
