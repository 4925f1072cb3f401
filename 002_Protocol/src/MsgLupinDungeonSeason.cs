/*
 * Describes one Lupin dungeon season as a protobuf-net message: a uid, an open_date and close_date
 * pair, several uint references, a clue ticket count and a repeated list of uints. Every uint is
 * sent as fixed32, so it costs four bytes after its key whatever its size, while the two ulong
 * fields use varints. A field left at zero is not written, and a reader that gets no such field
 * keeps zero. The fields are independent of each other; nothing in this class links one value to
 * another.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLupinDungeonSeason")]
  public partial class MsgLupinDungeonSeason : global::ProtoBuf.IExtensible
  {
    public MsgLupinDungeonSeason() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// A varint carries 7 bits per byte, so a ulong up to 127 takes one byte and the largest values
    /// take ten; close_date below is encoded the same way under field 3.
    /// </summary>
    private ulong _open_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date
    {
      get { return _open_date; }
      set { _open_date = value; }
    }

    private ulong _close_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"close_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong close_date
    {
      get { return _close_date; }
      set { _close_date = value; }
    }

    /// <summary>
    /// Fixed32 uses wire type 5, so field 4 has key 0x25 and any nonzero value costs exactly five
    /// bytes.
    /// </summary>
    private uint _seq_adventure;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seq_adventure", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint seq_adventure
    {
      get { return _seq_adventure; }
      set { _seq_adventure = value; }
    }

    private uint _stage_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stage_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_uid
    {
      get { return _stage_uid; }
      set { _stage_uid = value; }
    }

    private uint _battle_reward_uid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battle_reward_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battle_reward_uid
    {
      get { return _battle_reward_uid; }
      set { _battle_reward_uid = value; }
    }

    private uint _clue_ticket_count;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"clue_ticket_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clue_ticket_count
    {
      get { return _clue_ticket_count; }
      set { _clue_ticket_count = value; }
    }

    /// <summary>
    /// Repeated field 8 is not packed: each element goes out as its own fixed32 entry with key
    /// 0x45, so three uids cost 15 bytes. The list is read-only and created here, so it is never
    /// null and a reader appends into it through the getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _reward_mon_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(8, Name=@"reward_mon_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> reward_mon_uids
    {
      get { return _reward_mon_uids; }
    }

    /// <summary>
    /// Holds fields this contract does not declare, so a message that is read and written again
    /// keeps them; protobuf-net fills it through GetExtensionObject when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
