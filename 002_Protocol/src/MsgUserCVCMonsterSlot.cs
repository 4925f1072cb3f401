/*
 * Carries one CVC monster slot of a user as a protocol buffers message: the slot type, the monster
 * ids placed in it, a text message, an optional nested slot info message and a ship number. Each
 * property reads or writes only its private field. The number in each ProtoMember attribute
 * identifies the field on the wire, so those numbers must stay fixed even if a property is
 * renamed.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserCVCMonsterSlot")]
  public partial class MsgUserCVCMonsterSlot : global::ProtoBuf.IExtensible
  {
    public MsgUserCVCMonsterSlot() {}

    private CVCMonsterSlotType _slot_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(CVCMonsterSlotType))]
    public CVCMonsterSlotType slot_type
    {
      get { return _slot_type; }
      set { _slot_type = value; }
    }
    /// <summary>
    /// The list is created once and has no setter. When reading, the serializer appends each
    /// decoded id to this same instance, so a message without ids leaves an empty list, not null.
    /// The attribute does not set IsPacked, so each id is written with its own tag as a varint.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _monster_ids = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(2, Name=@"monster_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> monster_ids
    {
      get { return _monster_ids; }
    }
    private string _cvc_message = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cvc_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cvc_message
    {
      get { return _cvc_message; }
      set { _cvc_message = value; }
    }
    /// <summary>
    /// Null by default, and it stays null when field 4 is absent, so readers must check it before
    /// use.
    /// </summary>
    private MsgCVCMemberSlotInfo _slot_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCVCMemberSlotInfo slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }

    private uint _ship_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ship_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ship_uid
    {
      get { return _ship_uid; }
      set { _ship_uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
