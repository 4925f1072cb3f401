/*
 * Pairs two crystal amounts, crystal_reward and crystal_bonus_reward, in a protobuf-net message.
 * Both are varints, so 100 takes one byte and 1000 takes two. Either amount is left out on write
 * when it is 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCrystalReward")]
  public partial class MsgCrystalReward : global::ProtoBuf.IExtensible
  {
    public MsgCrystalReward() {}

    private uint _crystal_reward;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crystal_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crystal_reward
    {
      get { return _crystal_reward; }
      set { _crystal_reward = value; }
    }

    /// <summary>
    /// The bonus is kept as a separate field under tag 2; nothing in this class adds it to
    /// crystal_reward, so any total has to be worked out by whoever reads the message.
    /// </summary>
    private uint _crystal_bonus_reward;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystal_bonus_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crystal_bonus_reward
    {
      get { return _crystal_bonus_reward; }
      set { _crystal_bonus_reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
