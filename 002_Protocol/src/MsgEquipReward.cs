/*
 * Pairs a grade with the rewarded user equip submessage for protobuf transport.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEquipReward")]
  public partial class MsgEquipReward : global::ProtoBuf.IExtensible
  {
    public MsgEquipReward() {}

    /// <summary>
    /// Unlike the fixed32 grade in the recipe and setting messages, this grade is a varint, so
    /// grade 3 takes one byte after the tag. A grade of 0 is not written.
    /// </summary>
    private uint _grade;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    /// <summary>
    /// Stays null until it is set or read. While it is null, tag 2 is absent from the output.
    /// </summary>
    private MsgUserEquip _user_equip = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
