/*
 * Protobuf message pairing an id, uid, with a repeated list of MsgBingoCompleteEventReward
 * entries.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBingoCompleteEvent")]
  public partial class MsgBingoCompleteEvent : global::ProtoBuf.IExtensible
  {
    public MsgBingoCompleteEvent() {}


    /// <summary>
    /// Written as four fixed bytes under tag 1 and omitted when 0.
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
    /// Readonly and getter-only, so the same list lives as long as the message. Decoding appends
    /// each tag-2 element in wire order, and an empty list adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgBingoCompleteEventReward> _bingo_complete_event_rewards = new global::System.Collections.Generic.List<MsgBingoCompleteEventReward>();
    [global::ProtoBuf.ProtoMember(2, Name=@"bingo_complete_event_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgBingoCompleteEventReward> bingo_complete_event_rewards
    {
      get { return _bingo_complete_event_rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
