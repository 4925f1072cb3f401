/*
 * Describes one equipment recipe as a protobuf message. It holds the material, grade stone and
 * result equip uids, the material and grade_stone submessages, the equip part, a price and a
 * grade. The uid fields and grade are fixed32 numbers, and the submessages stay null until a value
 * is set or read. protobuf-net matches each property to its tag number, so the tags, not the C#
 * names, must agree with the other end.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEquipRecipe")]
  public partial class MsgEquipRecipe : global::ProtoBuf.IExtensible
  {
    public MsgEquipRecipe() {}


    /// <summary>
    /// Encoded as fixed32 whatever its size, so uid 7 still costs four bytes. A uid of 0 is skipped
    /// because it equals the default.
    /// </summary>
    private uint _material_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"material_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint material_item_uid
    {
      get { return _material_item_uid; }
      set { _material_item_uid = value; }
    }

    private uint _grade_stone_item_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grade_stone_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade_stone_item_uid
    {
      get { return _grade_stone_item_uid; }
      set { _grade_stone_item_uid = value; }
    }

    private uint _result_equip_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result_equip_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result_equip_uid
    {
      get { return _result_equip_uid; }
      set { _result_equip_uid = value; }
    }

    /// <summary>
    /// Null means absent: nothing is written for tag 4, and after a read the field stays null
    /// unless the stream held it. Check it before use.
    /// </summary>
    private MsgUidAndAmount _material = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"material", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUidAndAmount material
    {
      get { return _material; }
      set { _material = value; }
    }

    private MsgUidAndAmount _grade_stone = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"grade_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUidAndAmount grade_stone
    {
      get { return _grade_stone; }
      set { _grade_stone = value; }
    }

    /// <summary>
    /// Starts at EPT_None and is written as a varint of the enum's numeric value.
    /// </summary>
    private EquipPartType _part = EquipPartType.EPT_None;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EquipPartType part
    {
      get { return _part; }
      set { _part = value; }
    }

    /// <summary>
    /// Like the other submessages, this stays null unless it is assigned or read, and it is written
    /// only when it is non-null.
    /// </summary>
    private MsgPrice _price = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// Uses tag 8 and fixed32, like the uid fields. A grade of 0 is omitted.
    /// </summary>
    private uint _grade;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    /// <summary>
    /// Holds fields whose tags this class does not declare. GetExtensionObject creates it only when
    /// createIfMissing is true, so a message that never met an unknown tag keeps it null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
