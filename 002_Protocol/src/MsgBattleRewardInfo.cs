/*
 * Protobuf message with a numeric kind, a grade, a delta and four optional nested messages (item,
 * rune, skill_book and soul_stone), each written only when set.
 */
namespace Protocol
{
  /// <summary>One reward of a battle or an exploration: its kind (BattleRewardType), grade, amount and what it gives.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBattleRewardInfo")]
  public partial class MsgBattleRewardInfo : global::ProtoBuf.IExtensible
  {
    public MsgBattleRewardInfo() {}

    /// <summary>
    /// Kept as a plain uint rather than as BattleRewardType, so any number is accepted, including 0
    /// and values above 18. Cast it to read it; for example, 9 gives SOUL_STONE.
    /// </summary>
    private uint _reward_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_type
    {
      get { return _reward_type; }
      set { _reward_type = value; }
    }
    /// <summary>
    /// An enum sent as a varint; its default is the zero value of RewardGrade, which is not
    /// written.
    /// </summary>
    private RewardGrade _reward_grade;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(RewardGrade))]
    public RewardGrade reward_grade
    {
      get { return _reward_grade; }
      set { _reward_grade = value; }
    }
    /// <summary>
    /// Unsigned, so it cannot carry a negative change; 0 is the default and is left out of the
    /// encoded message.
    /// </summary>
    private uint _reward_delta;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_delta
    {
      get { return _reward_delta; }
      set { _reward_delta = value; }
    }
    /// <summary>
    /// The four nested fields are independent. Nothing in this class checks them against
    /// reward_type, so any number of them, including none, may be set, and each null one is skipped
    /// when writing.
    /// </summary>
    private MsgUserItem _item = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    private MsgUserRune _rune = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rune", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserRune rune
    {
      get { return _rune; }
      set { _rune = value; }
    }
    private MsgUserMonsterSkillBook _skill_book = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonsterSkillBook skill_book
    {
      get { return _skill_book; }
      set { _skill_book = value; }
    }
    private MsgUserSoulStone _soul_stone = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"soul_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserSoulStone soul_stone
    {
      get { return _soul_stone; }
      set { _soul_stone = value; }
    }

    /// <summary>
    /// Holds fields whose tags this class does not declare, so extra fields from a sender survive a
    /// read and rewrite. It is created only when GetExtensionObject is asked with createIfMissing
    /// set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
