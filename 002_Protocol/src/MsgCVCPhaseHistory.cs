/*
 * Records one clan's outcome for one phase: name, emblem, scores, two timezones, remaining energy,
 * battle and member counts, plus the phase result enum, season index, phase number and clan id.
 * protobuf-net maps these to tags 1 through 13. Every scalar left at its DefaultValue is dropped
 * from the output, so a receiver cannot tell an explicit zero from an absent field. Formats differ
 * per field, which affects size: emblem_id is fixed-width and the other numbers are plain varints.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCVCPhaseHistory")]
  public partial class MsgCVCPhaseHistory : global::ProtoBuf.IExtensible
  {
    public MsgCVCPhaseHistory() {}

    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _emblem_id;
    /// <summary>
    /// FixedSize means always four bytes after the tag, so emblem 5 costs four bytes where a varint
    /// would take one. Changing the format breaks reading data from peers that use this one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"emblem_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint emblem_id
    {
      get { return _emblem_id; }
      set { _emblem_id = value; }
    }
    private uint _ship_score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ship_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ship_score
    {
      get { return _ship_score; }
      set { _ship_score = value; }
    }
    /// <summary>
    /// Signed int sent as a plain varint, so a negative value such as -5 is sign-extended and takes
    /// ten bytes on the wire.
    /// </summary>
    private int _late_timezone;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"late_timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int late_timezone
    {
      get { return _late_timezone; }
      set { _late_timezone = value; }
    }
    /// <summary>
    /// The enum is written as its underlying integer value via varint. The value equal to
    /// default(CVCPhaseResult) is omitted.
    /// </summary>
    private CVCPhaseResult _phase_result;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"phase_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(CVCPhaseResult))]
    public CVCPhaseResult phase_result
    {
      get { return _phase_result; }
      set { _phase_result = value; }
    }
    private uint _score;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _cvc_season_idx;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cvc_season_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cvc_season_idx
    {
      get { return _cvc_season_idx; }
      set { _cvc_season_idx = value; }
    }
    /// <summary>
    /// protobuf-net writes fields in tag order, so this follows tag 7 on output, but readers accept
    /// the fields in any order.
    /// </summary>
    private uint _phase;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phase
    {
      get { return _phase; }
      set { _phase = value; }
    }
    private ulong _clan_id;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"clan_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong clan_id
    {
      get { return _clan_id; }
      set { _clan_id = value; }
    }
    /// <summary>
    /// Tag 10 is a separate field from late_timezone at tag 4; both use the same signed varint
    /// encoding.
    /// </summary>
    private int _timezone;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timezone
    {
      get { return _timezone; }
      set { _timezone = value; }
    }
    private uint _remain_cvc_energy;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"remain_cvc_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remain_cvc_energy
    {
      get { return _remain_cvc_energy; }
      set { _remain_cvc_energy = value; }
    }
    private uint _battle_count;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"battle_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battle_count
    {
      get { return _battle_count; }
      set { _battle_count = value; }
    }
    /// <summary>
    /// Unsigned varint: a count of 127 fits in one byte, while 128 needs two.
    /// </summary>
    private uint _cvc_member_count;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"cvc_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cvc_member_count
    {
      get { return _cvc_member_count; }
      set { _cvc_member_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
