/*
 * Records three daily counters for one colossus dungeon stage of a user: clears, resets and clears
 * that can still be rewarded. Each counter is an optional unsigned varint, and a count of 0 is
 * never written.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserColossusDungeonStageHistory")]
  public partial class MsgUserColossusDungeonStageHistory : global::ProtoBuf.IExtensible
  {
    public MsgUserColossusDungeonStageHistory() {}

    /// <summary>
    /// A count of 3 takes one byte after its tag, and an absent field reads back as 0. This class
    /// keeps no relation between the three counters, such as rewardable_clear_count being at most
    /// daily_clear_count.
    /// </summary>
    private uint _daily_clear_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"daily_clear_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint daily_clear_count
    {
      get { return _daily_clear_count; }
      set { _daily_clear_count = value; }
    }
    private uint _daily_reset_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"daily_reset_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint daily_reset_count
    {
      get { return _daily_reset_count; }
      set { _daily_reset_count = value; }
    }
    private uint _rewardable_clear_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardable_clear_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rewardable_clear_count
    {
      get { return _rewardable_clear_count; }
      set { _rewardable_clear_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
