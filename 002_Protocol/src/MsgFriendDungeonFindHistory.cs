/*
 * Records one friend-dungeon history entry. Type and id are varints, and the dungeon uid, the open
 * and expired values and the clear and goal counts are fixed-width numbers. Fields equal to their
 * defaults are left out, so a reader sees 0 both for a real 0 and for a missing tag.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFriendDungeonFindHistory")]
  public partial class MsgFriendDungeonFindHistory : global::ProtoBuf.IExtensible
  {
    public MsgFriendDungeonFindHistory() {}

    /// <summary>
    /// An enum varint at tag 1 that starts at default(FriendDungeonType).
    /// </summary>
    private FriendDungeonType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(FriendDungeonType))]
    public FriendDungeonType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A varint at tag 2, while the rest of this message's numbers are fixed-width.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _dungeon_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dungeon_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dungeon_uid
    {
      get { return _dungeon_uid; }
      set { _dungeon_uid = value; }
    }

    /// <summary>
    /// Fixed64: always eight data bytes plus a one-byte tag, nine bytes in total, whatever the
    /// value, unless it is 0 and omitted.
    /// </summary>
    private ulong _open_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"open_date", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date
    {
      get { return _open_date; }
      set { _open_date = value; }
    }

    /// <summary>
    /// Uses the same fixed64 encoding, at tag 5. Nothing here orders it against open_date.
    /// </summary>
    private ulong _expired_date;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expired_date", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong expired_date
    {
      get { return _expired_date; }
      set { _expired_date = value; }
    }

    /// <summary>
    /// A fixed32 count. Nothing here keeps it at or below goal_count.
    /// </summary>
    private uint _clear_count;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clear_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clear_count
    {
      get { return _clear_count; }
      set { _clear_count = value; }
    }

    private uint _goal_count;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"goal_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goal_count
    {
      get { return _goal_count; }
      set { _goal_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
