/*
 * Groups a user id with that user's monster slot record and a list of monster records, for
 * serialization by protobuf-net.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCVCMemberSlotInfo")]
  public partial class MsgCVCMemberSlotInfo : global::ProtoBuf.IExtensible
  {
    public MsgCVCMemberSlotInfo() {}

    /// <summary>
    /// Unsigned varint at tag 1; a zero value is not written.
    /// </summary>
    private ulong _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Null unless tag 2 is present in the input.
    /// </summary>
    private MsgUserCVCMonsterSlot _monster_slot = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMonsterSlot monster_slot
    {
      get { return _monster_slot; }
      set { _monster_slot = value; }
    }
    /// <summary>
    /// Readonly and getter-only, so protobuf-net fills the existing list by adding each repeated
    /// tag 3 entry in order. Callers add to or clear the list rather than replace it, and an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserMonster> _monsters = new global::System.Collections.Generic.List<MsgUserMonster>();
    [global::ProtoBuf.ProtoMember(3, Name=@"monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserMonster> monsters
    {
      get { return _monsters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
