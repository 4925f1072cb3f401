/*
 * Describes one clan season: its uid and index, start and end dates as 64-bit varints, a minimum
 * member count, and the list of MsgClanSeasonBattle entries, read and written by protobuf-net
 * under tags 1 to 6.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanSeason")]
  public partial class MsgClanSeason : global::ProtoBuf.IExtensible
  {
    public MsgClanSeason() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _idx;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idx
    {
      get { return _idx; }
      set { _idx = value; }
    }

    /// <summary>
    /// start_date and end_date are plain ulong values with no ordering check here. A zero date is
    /// omitted and reads back as zero.
    /// </summary>
    private ulong _start_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong start_date
    {
      get { return _start_date; }
      set { _start_date = value; }
    }

    private ulong _end_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }

    /// <summary>
    /// Fixed four-byte count; 0 is not written.
    /// </summary>
    private uint _cvc_member_cnt_min;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cvc_member_cnt_min", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cvc_member_cnt_min
    {
      get { return _cvc_member_cnt_min; }
      set { _cvc_member_cnt_min = value; }
    }

    /// <summary>
    /// Readonly list filled in place: each tag 6 occurrence becomes one nested battle, appended in
    /// wire order. Deserializing into an existing instance appends to the entries it already holds
    /// rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgClanSeasonBattle> _battles = new global::System.Collections.Generic.List<MsgClanSeasonBattle>();
    [global::ProtoBuf.ProtoMember(6, Name=@"battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgClanSeasonBattle> battles
    {
      get { return _battles; }
    }

    /// <summary>
    /// Holds fields with tags this class does not declare, so they are written back on the next
    /// serialize. It is created only when GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
