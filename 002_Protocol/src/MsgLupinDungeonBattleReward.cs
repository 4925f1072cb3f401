/*
 * Reward result for one battle: a fixed-size uid and reward_grade, then two repeated sub-message
 * lists, rewards under tag 3 and reward_musts under tag 4. Both lists start empty and have no
 * setter. A reader appends entries in wire order, so callers add to the lists rather than replace
 * them.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLupinDungeonBattleReward")]
  public partial class MsgLupinDungeonBattleReward : global::ProtoBuf.IExtensible
  {
    public MsgLupinDungeonBattleReward() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _reward_grade;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_grade
    {
      get { return _reward_grade; }
      set { _reward_grade = value; }
    }

    private readonly global::System.Collections.Generic.List<MsgReward> _rewards = new global::System.Collections.Generic.List<MsgReward>();
    [global::ProtoBuf.ProtoMember(3, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgReward> rewards
    {
      get { return _rewards; }
    }

    /// <summary>
    /// Tag 3 and tag 4 entries may be interleaved on the wire. Each list still collects only its
    /// own tag and keeps the relative order of its entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgLupinDungeonRewardMust> _reward_musts = new global::System.Collections.Generic.List<MsgLupinDungeonRewardMust>();
    [global::ProtoBuf.ProtoMember(4, Name=@"reward_musts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgLupinDungeonRewardMust> reward_musts
    {
      get { return _reward_musts; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
