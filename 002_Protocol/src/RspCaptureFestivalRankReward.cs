/*
 * Protobuf-net contract with one optional unsigned 32-bit rank_reward_uid under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCaptureFestivalRankReward")]
  public partial class RspCaptureFestivalRankReward : global::ProtoBuf.IExtensible
  {
    public RspCaptureFestivalRankReward() {}

    /// <summary>
    /// Sent as a varint; zero equals the DefaultValue and is omitted, so an explicit zero looks
    /// like an absent uid. A uid of 5 takes two bytes: the tag-1 key and a one-byte varint.
    /// </summary>
    private uint _rank_reward_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_reward_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank_reward_uid
    {
      get { return _rank_reward_uid; }
      set { _rank_reward_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
