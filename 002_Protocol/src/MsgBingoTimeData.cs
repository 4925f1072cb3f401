/*
 * Protobuf message of three unsigned numbers, phase, total_min_time and session_min_time, each a
 * fixed four-byte field under tags 1 to 3.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBingoTimeData")]
  public partial class MsgBingoTimeData : global::ProtoBuf.IExtensible
  {
    public MsgBingoTimeData() {}


    /// <summary>
    /// A plain uint rather than an enum, so any number is accepted; a phase of 0 equals the default
    /// and is not written.
    /// </summary>
    private uint _phase;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phase
    {
      get { return _phase; }
      set { _phase = value; }
    }

    /// <summary>
    /// FixedSize keeps the encoded size at four bytes for any value: both 5 and 4,000,000 take four
    /// bytes plus the one-byte tag.
    /// </summary>
    private uint _total_min_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_min_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_min_time
    {
      get { return _total_min_time; }
      set { _total_min_time = value; }
    }

    /// <summary>
    /// Independent of total_min_time; the class does not relate the two values.
    /// </summary>
    private uint _session_min_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_min_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint session_min_time
    {
      get { return _session_min_time; }
      set { _session_min_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
