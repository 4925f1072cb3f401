/*
 * Describes a bingo event window for protobuf-net: an event uid, start and end dates as ulongs, an
 * index and a completed count. All fields are varints with zero defaults, so unset fields cost
 * nothing on the wire and read back as zero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserBingoEventData")]
  public partial class MsgUserBingoEventData : global::ProtoBuf.IExtensible
  {
    public MsgUserBingoEventData() {}

    private uint _bingo_complete_event_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bingo_complete_event_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingo_complete_event_uid
    {
      get { return _bingo_complete_event_uid; }
      set { _bingo_complete_event_uid = value; }
    }
    private ulong _start_local_date;
    /// <summary>
    /// Start and end are independent fields. Nothing here enforces start before end, so a receiver
    /// sees whatever pair the sender wrote.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_local_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong start_local_date
    {
      get { return _start_local_date; }
      set { _start_local_date = value; }
    }
    private ulong _end_local_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_local_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_local_date
    {
      get { return _end_local_date; }
      set { _end_local_date = value; }
    }
    private uint _rewardable_idx;
    /// <summary>
    /// rewardable_idx and complete_bingo_count are separate values with no bound tying them
    /// together; a zero in either is omitted and reads back as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardable_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rewardable_idx
    {
      get { return _rewardable_idx; }
      set { _rewardable_idx = value; }
    }
    private uint _complete_bingo_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"complete_bingo_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint complete_bingo_count
    {
      get { return _complete_bingo_count; }
      set { _complete_bingo_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
