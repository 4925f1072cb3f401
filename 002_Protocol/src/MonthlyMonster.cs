/*
 * Defines protobuf-net message contracts for a monthly monster feature. They cover season, group,
 * monster and reward definitions, per-user progress records, and two request/response pairs whose
 * requests declare no fields. Each class is a plain property bag that protobuf-net reads and
 * writes through its numbered ProtoMember attributes, so the field numbers and DataFormat values
 * define the wire layout shared with the peer; property names and declaration order do not. Types
 * link by nesting: groups hold MsgMonthlyMonsterData lists, reward data holds
 * MsgMonthlyMonsterReward entries, and responses carry a MsgUserMonthlyMonster plus quest or gift
 * lists. Every class implements IExtensible so that fields it does not declare are kept when a
 * message is read and written again.
 */
namespace Protocol
{
  #region Messages

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMonthlyMonsterSeasonData")]
  public partial class MsgMonthlyMonsterSeasonData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at zero, which matches each DefaultValue attribute. A field missing
    /// from the wire and a field sent as zero therefore read back as the same value.
    /// </summary>
    private uint _uid;
    private uint _idx;
    private uint _title;
    /// <summary>
    /// Both dates are ulong varints. TwosComplement on an unsigned type is plain varint with no
    /// zigzag, so small values cost a byte or two and a full 64-bit value costs ten. Nothing in
    /// this class checks that open_date comes before close_date.
    /// </summary>
    private ulong _open_date;
    private ulong _close_date;
    /// <summary>
    /// monster_group_uid and reward_uid carry only numbers. No reference to a
    /// MsgMonthlyMonsterGroupData or MsgMonthlyMonsterRewardData object is held, so any matching
    /// against those uid fields is done by whoever reads this message.
    /// </summary>
    private uint _monster_group_uid;
    private uint _reward_uid;

    /// <summary>
    /// FixedSize makes uid a fixed32 field: a one-byte tag and then always four payload bytes. For
    /// uid 300 that is 5 bytes in total, where a varint would need 3. For values of 2^28 and above,
    /// fixed32 is the shorter form. Changing the format changes the wire type, and a peer that
    /// expects the other type cannot read the field as intended.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// idx is a varint while uid is fixed32, so the encoding is chosen per field and not per type.
    /// MsgUserMonthlyMonster.monthly_monster_season_idx uses the same varint form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idx
    {
      get { return _idx; }
      set { _idx = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint title
    {
      get { return _title; }
      set { _title = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"open_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date
    {
      get { return _open_date; }
      set { _open_date = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"close_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong close_date
    {
      get { return _close_date; }
      set { _close_date = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"monster_group_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_group_uid
    {
      get { return _monster_group_uid; }
      set { _monster_group_uid = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"reward_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid
    {
      get { return _reward_uid; }
      set { _reward_uid = value; }
    }

    /// <summary>
    /// extensionObject stays null until protobuf-net or a caller asks for it with createIfMissing
    /// set to true. Once created, it holds fields this contract does not declare so they can be
    /// written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject returns the existing store, creates one when
    /// createIfMissing is true, and otherwise returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMonthlyMonsterGroupData")]
  public partial class MsgMonthlyMonsterGroupData : global::ProtoBuf.IExtensible
  {
    private uint _uid;
    /// <summary>
    /// The list is readonly and created with the object, so monthly_monsters is never null unless a
    /// partial declaration elsewhere changes that. protobuf-net fills it by adding to this instance
    /// rather than assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.MsgMonthlyMonsterData> _monthly_monsters = new global::System.Collections.Generic.List<Protocol.MsgMonthlyMonsterData>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// There is no setter and no DefaultValue. An empty list writes nothing, so a group with no
    /// monsters decodes the same as one whose field 2 is missing. Deserializing into an existing
    /// instance appends: reading the same bytes twice into one object doubles the entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"monthly_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.MsgMonthlyMonsterData> monthly_monsters
    {
      get { return _monthly_monsters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMonthlyMonsterData")]
  public partial class MsgMonthlyMonsterData : global::ProtoBuf.IExtensible
  {
    private uint _uid;
    private uint _monster_uid;
    private ulong _release_date;
    private Protocol.MsgUIShortcut _ui_shortcut;
    private uint _ui_shortcut_str;
    /// <summary>
    /// The initializer and the DefaultValue attribute both name UserLevelUp. protobuf-net skips
    /// writing a member equal to its DefaultValue, so a UserLevelUp condition travels as nothing
    /// and the reader gets it back only through this initializer. If the two ever differed, that
    /// value would not survive a round trip.
    /// </summary>
    private Protocol.MsgQuest.MainCondi _main_condi = Protocol.MsgQuest.MainCondi.UserLevelUp;
    private uint _goal_count;
    /// <summary>
    /// Sub conditions are a repeated field filled by appending, like the other lists. Entries keep
    /// their list order on the wire, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.MsgQuestSubCondi> _sub_condis = new global::System.Collections.Generic.List<Protocol.MsgQuestSubCondi>();
    private uint _quest_str;
    /// <summary>
    /// FixedSize floats are 32-bit. An absent field and an explicit 0 both read as 0.0f, so code
    /// that multiplies by league_buff_multiply gets zero, not one, when the sender omits the field.
    /// </summary>
    private float _league_buff_multiply;
    /// <summary>
    /// bg_prefab starts as a non-null string that matches its DefaultValue. A missing field 11
    /// leaves that initial string in place, so a reader only gets null if something assigns null
    /// explicitly.
    /// </summary>
    private string _bg_prefab = "";
    private uint _costume_uid;
    private float _size_factor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"release_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong release_date
    {
      get { return _release_date; }
      set { _release_date = value; }
    }

    /// <summary>
    /// ui_shortcut defaults to null. A null nested message is not written, and a missing field 4
    /// leaves the property null, so readers must check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ui_shortcut", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MsgUIShortcut ui_shortcut
    {
      get { return _ui_shortcut; }
      set { _ui_shortcut = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ui_shortcut_str", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ui_shortcut_str
    {
      get { return _ui_shortcut_str; }
      set { _ui_shortcut_str = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"main_condi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Protocol.MsgQuest.MainCondi.UserLevelUp)]
    public Protocol.MsgQuest.MainCondi main_condi
    {
      get { return _main_condi; }
      set { _main_condi = value; }
    }

    /// <summary>
    /// This goal_count is a varint. MsgUserMonthlyMonsterQuest has its own goal_count with the same
    /// encoding, and nothing in these classes keeps the two values equal.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goal_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goal_count
    {
      get { return _goal_count; }
      set { _goal_count = value; }
    }

    [global::ProtoBuf.ProtoMember(8, Name = @"sub_condis", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.MsgQuestSubCondi> sub_condis
    {
      get { return _sub_condis; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"quest_str", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint quest_str
    {
      get { return _quest_str; }
      set { _quest_str = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"league_buff_multiply", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float league_buff_multiply
    {
      get { return _league_buff_multiply; }
      set { _league_buff_multiply = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"bg_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bg_prefab
    {
      get { return _bg_prefab; }
      set { _bg_prefab = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"costume_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costume_uid
    {
      get { return _costume_uid; }
      set { _costume_uid = value; }
    }

    /// <summary>
    /// size_factor follows the same rule as league_buff_multiply: it is a 32-bit float, omitted
    /// when zero, and read as 0.0f when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"size_factor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float size_factor
    {
      get { return _size_factor; }
      set { _size_factor = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMonthlyMonsterRewardData")]
  public partial class MsgMonthlyMonsterRewardData : global::ProtoBuf.IExtensible
  {
    private uint _uid;
    private readonly global::System.Collections.Generic.List<Protocol.MsgMonthlyMonsterReward> _monthly_monster_rewards = new global::System.Collections.Generic.List<Protocol.MsgMonthlyMonsterReward>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = @"monthly_monster_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.MsgMonthlyMonsterReward> monthly_monster_rewards
    {
      get { return _monthly_monster_rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMonthlyMonsterReward")]
  public partial class MsgMonthlyMonsterReward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// complete_cnt is a varint stored in the same entry as its reward. MsgMonthlyMonsterRewardData
    /// only lists these entries and enforces no ordering or uniqueness, so two entries may share a
    /// complete_cnt.
    /// </summary>
    private uint _complete_cnt;
    private Protocol.MsgReward _reward;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"complete_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint complete_cnt
    {
      get { return _complete_cnt; }
      set { _complete_cnt = value; }
    }

    /// <summary>
    /// A null reward is not written. When field 2 is missing, the reader gets null rather than an
    /// empty MsgReward.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MsgReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUserMonthlyMonster")]
  public partial class MsgUserMonthlyMonster : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All four fields of this per-user summary are varints. completed_quest_count and
    /// rewarded_quest_count are set independently, and nothing here keeps the rewarded count at or
    /// below the completed count.
    /// </summary>
    private uint _monthly_monster_season_idx;
    private ulong _user_id;
    private uint _completed_quest_count;
    private uint _rewarded_quest_count;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"monthly_monster_season_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monthly_monster_season_idx
    {
      get { return _monthly_monster_season_idx; }
      set { _monthly_monster_season_idx = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"completed_quest_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint completed_quest_count
    {
      get { return _completed_quest_count; }
      set { _completed_quest_count = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rewarded_quest_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rewarded_quest_count
    {
      get { return _rewarded_quest_count; }
      set { _rewarded_quest_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUserMonthlyMonsterQuest")]
  public partial class MsgUserMonthlyMonsterQuest : global::ProtoBuf.IExtensible
  {
    private uint _monthly_monster_season_idx;
    private ulong _user_id;
    private uint _monster_uid;
    /// <summary>
    /// count and goal_count are separate varints. A record can carry any pair, including count
    /// above goal_count, because no clamping happens in this class.
    /// </summary>
    private uint _count;
    private uint _goal_count;
    /// <summary>
    /// completed is its own field and is not derived from count and goal_count, so the sender must
    /// set it. Its default, false, is not written, and a missing field 6 reads as false.
    /// </summary>
    private bool _completed = default(bool);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"monthly_monster_season_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monthly_monster_season_idx
    {
      get { return _monthly_monster_season_idx; }
      set { _monthly_monster_season_idx = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"goal_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goal_count
    {
      get { return _goal_count; }
      set { _goal_count = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool completed
    {
      get { return _completed; }
      set { _completed = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqMonthlyMonsterQuestUpdate")]
  public partial class ReqMonthlyMonsterQuestUpdate : global::ProtoBuf.IExtensible

  {
    /// <summary>
    /// This request declares no fields, so an instance serializes to an empty payload unless
    /// extension data was attached through the extension store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RspMonthlyMonsterQuestUpdate")]
  public partial class RspMonthlyMonsterQuestUpdate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The summary defaults to null and is read independently of the quest list. A response may
    /// carry quests with no summary, or a summary with an empty list, and readers must handle both.
    /// </summary>
    private Protocol.MsgUserMonthlyMonster _user_monthly_monster;
    private readonly global::System.Collections.Generic.List<Protocol.MsgUserMonthlyMonsterQuest> _user_monthly_monster_quests = new global::System.Collections.Generic.List<Protocol.MsgUserMonthlyMonsterQuest>();

    /// <summary>
    /// Field 1 is a nested message written only when non-null. Because a reader gets null when it
    /// is missing, a response that omits the summary must not be treated as zero progress without a
    /// check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_monthly_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MsgUserMonthlyMonster user_monthly_monster
    {
      get { return _user_monthly_monster; }
      set { _user_monthly_monster = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = @"user_monthly_monster_quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.MsgUserMonthlyMonsterQuest> user_monthly_monster_quests
    {
      get { return _user_monthly_monster_quests; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqMonthlyMonsterReward")]
  public partial class ReqMonthlyMonsterReward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like the quest update request, this request declares no fields and normally serializes to an
    /// empty payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RspMonthlyMonsterReward")]
  public partial class RspMonthlyMonsterReward : global::ProtoBuf.IExtensible
  {
    private Protocol.MsgUserMonthlyMonster _user_monthly_monster;
    /// <summary>
    /// The gift list is readonly, created empty with the object and appended to on read. It is
    /// never null, and it stays empty when the response carries no field 2 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.MsgUserGift> _user_gifts = new global::System.Collections.Generic.List<Protocol.MsgUserGift>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_monthly_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MsgUserMonthlyMonster user_monthly_monster
    {
      get { return _user_monthly_monster; }
      set { _user_monthly_monster = value; }
    }

    /// <summary>
    /// user_gifts is repeated field 2 with no setter, so callers add gifts to the existing list
    /// before serializing. An empty list writes nothing, and the receiver then sees an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"user_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.MsgUserGift> user_gifts
    {
      get { return _user_gifts; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}
