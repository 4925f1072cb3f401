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
    private readonly global::System.Collections.Generic.List<uint> _rewardable_idx = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rewardable_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> rewardable_idx
    {
      get { return _rewardable_idx; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
