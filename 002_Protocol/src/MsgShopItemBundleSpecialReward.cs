/*
 * Describes one special reward of a shop bundle as a protobuf-net message with three fields:
 * reward_val, a reward_type from MsgQuest.RewardType, and reward_val_uid. GEM is both the starting
 * value and the default of reward_type, so a GEM reward is sent without tag 2, and a message
 * missing tag 2 reads as GEM.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemBundleSpecialReward")]
  public partial class MsgShopItemBundleSpecialReward : global::ProtoBuf.IExtensible
  {
    public MsgShopItemBundleSpecialReward() {}
    private uint _reward_val = default(uint);
    /// <summary>
    /// Both uint fields here are varints rather than fixed32, so a reward_val of 100 costs two
    /// bytes with its tag, and a reward_val of 1000 costs three.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_val
    {
      get { return _reward_val; }
      set { _reward_val = value; }
    }
    private MsgQuest.RewardType _reward_type = MsgQuest.RewardType.GEM;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgQuest.RewardType.GEM)]
    public MsgQuest.RewardType reward_type
    {
      get { return _reward_type; }
      set { _reward_type = value; }
    }
    private uint _reward_val_uid = default(uint);
    /// <summary>
    /// A zero reward_val_uid is not written, so the receiver cannot tell it apart from an absent
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_val_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_val_uid
    {
      get { return _reward_val_uid; }
      set { _reward_val_uid = value; }
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
