/*
 * Declares a protobuf-net message with two optional nested records: the resulting monster under
 * tag 1 and a reward under tag 2. Both start null, and a null member is left out when writing. A
 * stream without either tag therefore decodes with that member still null, so readers check before
 * use.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspMonsterSummonByLegendRevive")]
  public partial class RspMonsterSummonByLegendRevive : global::ProtoBuf.IExtensible
  {
    public RspMonsterSummonByLegendRevive() {}

    private MsgUserMonster _result_monster = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonster result_monster
    {
      get { return _result_monster; }
      set { _result_monster = value; }
    }
    private MsgReward _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    /// <summary>
    /// Holds fields this contract has no tag for, so they survive a read and rewrite. protobuf-net
    /// creates the store lazily, only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
