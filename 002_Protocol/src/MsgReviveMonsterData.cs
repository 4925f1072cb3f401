/*
 * Wraps a single revive counter as a protobuf-net message. Tag 1 is a fixed32, so any nonzero
 * count costs five bytes, while a count of zero is omitted and reads back as zero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReviveMonsterData")]
  public partial class MsgReviveMonsterData : global::ProtoBuf.IExtensible
  {
    public MsgReviveMonsterData() {}

    private uint _revive_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revive_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint revive_count
    {
      get { return _revive_count; }
      set { _revive_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
