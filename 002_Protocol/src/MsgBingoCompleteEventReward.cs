/*
 * Protobuf message holding two optional MsgReward values, reward and special_reward, under tags 1
 * and 2.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBingoCompleteEventReward")]
  public partial class MsgBingoCompleteEventReward : global::ProtoBuf.IExtensible
  {
    public MsgBingoCompleteEventReward() {}

    /// <summary>
    /// Null by default; a null reward is skipped when writing, so a reader sees null whenever the
    /// sender left it unset.
    /// </summary>
    private MsgReward _reward = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// Same type and rules as reward; the two are independent, so either, both or neither may be
    /// present.
    /// </summary>
    private MsgReward _special_reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"special_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReward special_reward
    {
      get { return _special_reward; }
      set { _special_reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
