/*
 * Carries one monster slot layout as a protobuf-net message: an index, five 64-bit slot values, a
 * friend's slot position and user id, and a support monster's position and uid. Every member is
 * optional and written as a varint. Any member still equal to its zero default is left out, so a
 * fresh instance serializes to nothing but its extension data. Fields whose tags this class does
 * not declare are kept in the extension object and written back, so they survive a pass through
 * this type.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterSlotData")]
  public partial class MsgMonsterSlotData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before it fills the
    /// members from the stream, so the constructor has to stay.
    /// </summary>
    public MsgMonsterSlotData() {}


    private uint _index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// The five slot fields use tags 2 to 6 in order. A zero slot is never sent, so a reader cannot
    /// tell an explicit zero from an absent field.
    /// </summary>
    private ulong _slot_1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong slot_1
    {
      get { return _slot_1; }
      set { _slot_1 = value; }
    }
    private ulong _slot_2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong slot_2
    {
      get { return _slot_2; }
      set { _slot_2 = value; }
    }
    private ulong _slot_3;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"slot_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong slot_3
    {
      get { return _slot_3; }
      set { _slot_3 = value; }
    }
    private ulong _slot_4;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"slot_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong slot_4
    {
      get { return _slot_4; }
      set { _slot_4 = value; }
    }
    private ulong _slot_5;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"slot_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong slot_5
    {
      get { return _slot_5; }
      set { _slot_5 = value; }
    }
    /// <summary>
    /// Signed and varint-encoded: 0 is omitted and 3 takes one byte, but a negative value such as
    /// -1 is sign-extended to ten bytes on the wire.
    /// </summary>
    private int _friend_slot_idx;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"friend_slot_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int friend_slot_idx
    {
      get { return _friend_slot_idx; }
      set { _friend_slot_idx = value; }
    }
    private ulong _friend_user_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"friend_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong friend_user_id
    {
      get { return _friend_user_id; }
      set { _friend_user_id = value; }
    }
    private int _support_monster_idx;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"support_monster_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int support_monster_idx
    {
      get { return _support_monster_idx; }
      set { _support_monster_idx = value; }
    }
    /// <summary>
    /// Unlike the fixed 32-bit uid fields of the other messages shown, this uid is a varint, so a
    /// value of 5 costs one byte; changing its format would break peers.
    /// </summary>
    private uint _support_monster_uid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"support_monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint support_monster_uid
    {
      get { return _support_monster_uid; }
      set { _support_monster_uid = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare. It stays null until GetExtensionObject
    /// is called with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
