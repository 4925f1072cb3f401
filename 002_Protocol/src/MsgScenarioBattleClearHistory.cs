/*
 * Records how many times one stage was cleared, as a protobuf-net message of two fixed32 fields
 * keyed by stage_uid. Each field that is set costs five bytes, and a zero in either is not
 * written, so an absent clear_count reads as zero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgScenarioBattleClearHistory")]
  public partial class MsgScenarioBattleClearHistory : global::ProtoBuf.IExtensible
  {
    public MsgScenarioBattleClearHistory() {}


    private uint _stage_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stage_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_uid
    {
      get { return _stage_uid; }
      set { _stage_uid = value; }
    }

    private uint _clear_count;
    /// <summary>
    /// As a uint, clear_count cannot go negative, and the fixed encoding keeps it at five bytes
    /// even for a count of 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clear_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clear_count
    {
      get { return _clear_count; }
      set { _clear_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
