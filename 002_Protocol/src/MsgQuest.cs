/*
 * Defines a quest as a protobuf-net message. It holds identity and text uids, a QuestType, a goal
 * count, a talk sequence, a chapter, package and festival links, a MainCondi, flags, a reward
 * description, an ordering index and a shortcut to a stage. Tags 1 to 9 mostly use fixed 32-bit
 * encoding, while tags 10 onward use varints. Every member is optional and omitted when equal to
 * its default. MsgPackageReward stores this class's RewardType, and this class borrows
 * MsgPackageUidAndType's PackageRewardType.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuest")]
  public partial class MsgQuest : global::ProtoBuf.IExtensible
  {
    public MsgQuest() {}

    /// <summary>
    /// Values 1 to 11 are what peers see on the wire; renumbering any of them changes how stored or
    /// in-flight messages decode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RewardType")]
    public enum RewardType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"GEM", Value=1)]
      GEM = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=2)]
      GOLD = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM", Value=3)]
      ITEM = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"MONSTER", Value=4)]
      MONSTER = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"USER_MONSTER", Value=5)]
      USER_MONSTER = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"REWARD_TYPE_MONSTER_TICKET", Value=6)]
      REWARD_TYPE_MONSTER_TICKET = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"INC_CUMUL_DAILYMISSION_COUNT", Value=7)]
      INC_CUMUL_DAILYMISSION_COUNT = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"INC_CUMUL_GAME_GOLD", Value=8)]
      INC_CUMUL_GAME_GOLD = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"INC_CUMUL_GAME_GOLD_DUMMY", Value=9)]
      INC_CUMUL_GAME_GOLD_DUMMY = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"INC_CUMUL_POLISH", Value=10)]
      INC_CUMUL_POLISH = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"INC_CUMUL_POLISHING_DUSTSTONE", Value=11)]
      INC_CUMUL_POLISHING_DUSTSTONE = 11,
    }



    /// <summary>
    /// Starts at 1. The type field below defaults to DAYLIMITE, so a DAYLIMITE quest never writes
    /// tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QuestType")]
    public enum QuestType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"DAYLIMITE", Value=1)]
      DAYLIMITE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"WEEKLY", Value=2)]
      WEEKLY = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"MISSION", Value=3)]
      MISSION = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"PACKAGE", Value=4)]
      PACKAGE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_FESTIVAL", Value=5)]
      EVENT_FESTIVAL = 5
    }

    /// <summary>
    /// Starts at 1 like the other enums here, but main_condi has no initializer, so a new MsgQuest
    /// holds 0, which matches none of these names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MainCondi")]
    public enum MainCondi
    {
      [global::ProtoBuf.ProtoEnum(Name=@"UserLevelUp", Value=1)]
      UserLevelUp = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"DISTANCE", Value=2)]
      DISTANCE = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"BONUS", Value=3)]
      BONUS = 3,

      [global::ProtoBuf.ProtoEnum(Name=@"ORIENTEERING", Value=4)]
      ORIENTEERING = 4
    }

    /// <summary>
    /// Fixed 32-bit under tag 1: a nonzero uid costs four value bytes however small it is, and zero
    /// is not written.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private MsgQuest.QuestType _type = MsgQuest.QuestType.DAYLIMITE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgQuest.QuestType.DAYLIMITE)]
    public MsgQuest.QuestType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// desc (tag 3) is fixed 32-bit while name (tag 13) is a varint. Each field's format must match
    /// what peers use, or they misread it.
    /// </summary>
    private uint _desc;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// Omitted when zero, so a reader cannot tell a zero goal from a missing one.
    /// </summary>
    private uint _goal_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goal_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goal_count
    {
      get { return _goal_count; }
      set { _goal_count = value; }
    }

    private uint _talk_seq_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"talk_seq_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint talk_seq_uid
    {
      get { return _talk_seq_uid; }
      set { _talk_seq_uid = value; }
    }

    private uint _chapter;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }

    private uint _package_shop_uid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"package_shop_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint package_shop_uid
    {
      get { return _package_shop_uid; }
      set { _package_shop_uid = value; }
    }

    /// <summary>
    /// Defaults to NORMAL, so only a different type is written under tag 8.
    /// </summary>
    private MsgPackageUidAndType.PackageRewardType _package_reward_type = MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"package_reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL)]
    public MsgPackageUidAndType.PackageRewardType package_reward_type
    {
      get { return _package_reward_type; }
      set { _package_reward_type = value; }
    }

    private uint _festival_uid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint festival_uid
    {
      get { return _festival_uid; }
      set { _festival_uid = value; }
    }

    /// <summary>
    /// Has no initializer and a DefaultValue of 0, so 0 is never written. A message without tag 10
    /// leaves main_condi at 0 rather than UserLevelUp.
    /// </summary>
    private MsgQuest.MainCondi _main_condi;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"main_condi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgQuest.MainCondi))]
    public MsgQuest.MainCondi main_condi
    {
      get { return _main_condi; }
      set { _main_condi = value; }
    }
    /// <summary>
    /// Bools are written as one-byte varints 0 or 1, and false is skipped like every other default.
    /// </summary>
    private bool _repeat;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"repeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool repeat
    {
      get { return _repeat; }
      set { _repeat = value; }
    }
    private bool _hidden;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hidden", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hidden
    {
      get { return _hidden; }
      set { _hidden = value; }
    }
    private uint _name;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Defaults to 0, unlike MsgPackageReward.reward_type, which starts at GEM. A reader of a
    /// MsgQuest without tag 14 sees 0, not GEM.
    /// </summary>
    private MsgQuest.RewardType _reward_type;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgQuest.RewardType))]
    public MsgQuest.RewardType reward_type
    {
      get { return _reward_type; }
      set { _reward_type = value; }
    }
    /// <summary>
    /// Varint-encoded: 100 fits in one byte, while 300 needs two.
    /// </summary>
    private uint _reward_val;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"reward_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_val
    {
      get { return _reward_val; }
      set { _reward_val = value; }
    }
    /// <summary>
    /// Tag 16 is the first whose key needs two bytes: 16 shifted left by 3 is 128, which exceeds
    /// the 127 a one-byte varint holds. Every member from here on therefore costs one extra byte
    /// when written.
    /// </summary>
    private uint _reward_val_uid;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"reward_val_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_val_uid
    {
      get { return _reward_val_uid; }
      set { _reward_val_uid = value; }
    }
    /// <summary>
    /// Starts at 0 of MonsterStatWeightType, and 0 is skipped on write.
    /// </summary>
    private MonsterStatWeightType _reward_val_monster_weight_type;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"reward_val_monster_weight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterStatWeightType))]
    public MonsterStatWeightType reward_val_monster_weight_type
    {
      get { return _reward_val_monster_weight_type; }
      set { _reward_val_monster_weight_type = value; }
    }
    /// <summary>
    /// A varint under tag 18, separate from uid. Nothing in the class ties it to uid or keeps it
    /// unique.
    /// </summary>
    private uint _index;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// shortcut and the three shortcut_ fields at tags 20 to 22 are independent members, and the
    /// message does not require them to be set together. A reader may find the flag set with zero
    /// stage fields, or the reverse.
    /// </summary>
    private bool _shortcut;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"shortcut", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool shortcut
    {
      get { return _shortcut; }
      set { _shortcut = value; }
    }
    private uint _shortcut_stage_uid;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"shortcut_stage_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shortcut_stage_uid
    {
      get { return _shortcut_stage_uid; }
      set { _shortcut_stage_uid = value; }
    }
    /// <summary>
    /// Enum-typed fields with no initializer start at 0 of their enum and, like main_condi, skip
    /// writing 0.
    /// </summary>
    private StageDifficultyType _shortcut_stage_difficulty;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"shortcut_stage_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(StageDifficultyType))]
    public StageDifficultyType shortcut_stage_difficulty
    {
      get { return _shortcut_stage_difficulty; }
      set { _shortcut_stage_difficulty = value; }
    }
    private BattleType _shortcut_battle_type;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"shortcut_battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(BattleType))]
    public BattleType shortcut_battle_type
    {
      get { return _shortcut_battle_type; }
      set { _shortcut_battle_type = value; }
    }
    /// <summary>
    /// Keeps unknown tags, such as ones from a newer peer, and writes them back on serialize, so
    /// they survive a round trip through this class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
