/*
 * A protobuf-net message that pairs a group uid with a repeated list of nested MsgUidAndAmount
 * entries.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStageMonsterGroup")]
  public partial class MsgStageMonsterGroup : global::ProtoBuf.IExtensible
  {
    public MsgStageMonsterGroup() {}


    /// <summary>
    /// Encoded as fixed32 and skipped while zero.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Each entry is written as its own length-delimited tag 2 record, in list order. The list is
    /// never null, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUidAndAmount> _monsters = new global::System.Collections.Generic.List<MsgUidAndAmount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUidAndAmount> monsters
    {
      get { return _monsters; }
    }

    /// <summary>
    /// Holds fields under tags this class does not declare, so they survive a read-then-write round
    /// trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
