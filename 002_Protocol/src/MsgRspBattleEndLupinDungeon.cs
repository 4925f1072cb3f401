/*
 * Carries the end-of-battle answer for this dungeon as a protobuf-net message: the result, the
 * score, the reward grade and the list of reward changes. BERT_None, zero and an empty list are
 * all left off the wire, so absent data reads back as exactly those values.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRspBattleEndLupinDungeon")]
  public partial class MsgRspBattleEndLupinDungeon : global::ProtoBuf.IExtensible
  {
    public MsgRspBattleEndLupinDungeon() {}


    private BattleEndResultType _result = BattleEndResultType.BERT_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleEndResultType.BERT_None)]
    public BattleEndResultType result
    {
      get { return _result; }
      set { _result = value; }
    }

    private long _score;
    /// <summary>
    /// score is a signed long sent as a plain varint, so a negative score costs ten bytes, while a
    /// score from 0 to 127 costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long score
    {
      get { return _score; }
      set { _score = value; }
    }

    private uint _reward_grade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_grade
    {
      get { return _reward_grade; }
      set { _reward_grade = value; }
    }

    private readonly global::System.Collections.Generic.List<MsgBattleRewardInfo> _rewards_delta = new global::System.Collections.Generic.List<MsgBattleRewardInfo>();
    /// <summary>
    /// Each entry is written as a separate length-prefixed record under tag 4, and decoding into an
    /// existing instance appends to the list rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"rewards_delta")]
    public global::System.Collections.Generic.List<MsgBattleRewardInfo> rewards_delta
    {
      get { return _rewards_delta; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
