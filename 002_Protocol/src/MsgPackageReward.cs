/*
 * Holds one package reward's kind as a MsgQuest.RewardType, written as a varint under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPackageReward")]
  public partial class MsgPackageReward : global::ProtoBuf.IExtensible
  {
    public MsgPackageReward() {}

    /// <summary>
    /// Defaults to GEM, so a GEM reward is never written and a message without tag 1 reads back as
    /// GEM. This differs from MsgQuest.reward_type, which starts at 0.
    /// </summary>
    private MsgQuest.RewardType _reward_type = MsgQuest.RewardType.GEM;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgQuest.RewardType.GEM)]
    public MsgQuest.RewardType reward_type
    {
      get { return _reward_type; }
      set { _reward_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
