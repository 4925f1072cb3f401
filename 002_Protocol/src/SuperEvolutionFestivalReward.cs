/*
 * Message pairing a reward id with an optional MsgUserGift in fields 1 and 2. protobuf-net reads
 * and writes it and keeps unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuperEvolutionFestivalReward")]
  public partial class SuperEvolutionFestivalReward : global::ProtoBuf.IExtensible
  {
    public SuperEvolutionFestivalReward() {}

    /// <summary>
    /// FixedSize writes the uint as four bytes whatever its size. Because 0 is the declared
    /// default, a zero id is not written at all, so 0 and absent look the same to a reader.
    /// </summary>
    private uint _reward_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid
    {
      get { return _reward_uid; }
      set { _reward_uid = value; }
    }

    /// <summary>
    /// Null by default and left out when null, so a reader sees null when no gift was sent.
    /// </summary>
    private MsgUserGift _gift = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserGift gift
    {
      get { return _gift; }
      set { _gift = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
