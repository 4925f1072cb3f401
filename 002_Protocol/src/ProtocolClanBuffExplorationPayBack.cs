/*
 * Defines protobuf-net message contracts for clan buffs, user exploration runs, exploration stage
 * and reward tables, pay-back rewards and user payment totals. Each class holds no logic: public
 * properties wrap private fields, and ProtoMember attributes bind each property to a numbered wire
 * field that protobuf-net reads and writes. MsgUserExplorationData holds a list of
 * MsgUserExploration, and MsgPayBackData holds a list of MsgPayBackConditionData, so writing the
 * outer message writes each inner one as a length-delimited sub-message. Every scalar field
 * carries a DefaultValue equal to its initial value, so a field left at that value is skipped on
 * write and reads back unchanged. Every class keeps an IExtensible slot that holds fields this
 * code does not declare.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanBuffItem")]
  public partial class MsgClanBuffItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The public parameterless constructor lets protobuf-net create an empty instance before it
    /// fills the fields it finds on the wire.
    /// </summary>
    public MsgClanBuffItem() {}
    
    /// <summary>
    /// Starts at CB_None rather than the enum's zero value, because ClanBuffType has no member
    /// equal to 0; a fresh or unset item therefore reports CB_None instead of an undefined enum
    /// value.
    /// </summary>
    private MsgClanBuffItem.ClanBuffType _buff_type = MsgClanBuffItem.ClanBuffType.CB_None;
    /// <summary>
    /// The enum is written as its numeric value in varint form. For example, CB_GoldUp at field 1
    /// becomes the key byte 0x08 followed by 0x02. Because DefaultValue is CB_None, a CB_None buff
    /// is not written at all, and a missing field reads back as CB_None.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buff_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgClanBuffItem.ClanBuffType.CB_None)]
    public MsgClanBuffItem.ClanBuffType buff_type
    {
      get { return _buff_type; }
      set { _buff_type = value; }
    }

    private float _value;
    /// <summary>
    /// A float is always sent as four little-endian bytes. For field 2 the key byte is (2 &lt;&lt;
    /// 3) | 5 = 0x15, so a value of 0.5 costs five bytes in total. A value of exactly 0 is omitted
    /// because it matches the DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float value
    {
      get { return _value; }
      set { _value = value; }
    }

    private uint _time;
    /// <summary>
    /// A time of 0 is never written, so a stored 0 cannot be told apart from a field that was never
    /// sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
  
  /// <summary>
  /// Numbering starts at 1, not 0. Any code that casts raw integers to this type must not assume
  /// that 0 maps to a member.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ClanBuffType")]
    public enum ClanBuffType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CB_None", Value=1)]
      CB_None = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CB_GoldUp", Value=2)]
      CB_GoldUp = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CB_ExpUp", Value=3)]
      CB_ExpUp = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CB_ResultDamageUp", Value=4)]
      CB_ResultDamageUp = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CB_RecevieDamageDown", Value=5)]
      CB_RecevieDamageDown = 5
    }
  
    /// <summary>
    /// Starts null. protobuf-net stores fields here that have no ProtoMember in this class, so they
    /// are written back out when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this can return null when no unknown field has been read; with
    /// true the shared helper allocates the extension store and assigns it through the ref
    /// argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserExploration")]
  public partial class MsgUserExploration : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Needed so the serializer can construct the message before it appends list items and sets
    /// scalar fields.
    /// </summary>
    public MsgUserExploration() {}
    
    /// <summary>
    /// The list is created once and only exposed through a getter, so callers fill it in place.
    /// Deserializing into an existing instance appends to the items already present rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _uids_used_monster = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// No IsPacked is set, so each uid gets its own key. For example, the list [7, 9] at field 1 is
    /// written as 08 07 08 09. An empty list writes nothing, and a message without the field reads
    /// back as an empty list, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"uids_used_monster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> uids_used_monster
    {
      get { return _uids_used_monster; }
    }
  
    /// <summary>
    /// As with the other uint fields here, 0 is the default and is not sent, so 0 also means "not
    /// set" to whoever reads the message.
    /// </summary>
    private uint _uid_target_region;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid_target_region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid_target_region
    {
      get { return _uid_target_region; }
      set { _uid_target_region = value; }
    }

    private uint _item;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item
    {
      get { return _item; }
      set { _item = value; }
    }

    /// <summary>
    /// Written as a varint, so a large 64-bit value can take up to ten bytes. A value of 0 is
    /// omitted. The time unit is not fixed by this class.
    /// </summary>
    private ulong _end_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }

    /// <summary>
    /// The bool goes out as a varint 0 or 1. Only true is actually written, because false matches
    /// the DefaultValue.
    /// </summary>
    private bool _receive_reward;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receive_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool receive_reward
    {
      get { return _receive_reward; }
      set { _receive_reward = value; }
    }

    /// <summary>
    /// Another uint that is skipped on the wire while it stays 0.
    /// </summary>
    private uint _how_min;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"how_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint how_min
    {
      get { return _how_min; }
      set { _how_min = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserExplorationData")]
  public partial class MsgUserExplorationData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a single repeated field, so one message can carry any number of exploration records,
    /// including none.
    /// </summary>
    public MsgUserExplorationData() {}
    
    /// <summary>
    /// Read-only reference: replace the contents with Clear and Add, not by assignment. Each
    /// MsgUserExploration inside is written as its own length-delimited block under field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserExploration> _datas_exploration = new global::System.Collections.Generic.List<MsgUserExploration>();
    [global::ProtoBuf.ProtoMember(1, Name=@"datas_exploration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserExploration> datas_exploration
    {
      get { return _datas_exploration; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgExplorationSubData")]
  public partial class MsgExplorationSubData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A flat record with five reward slots and five recommendation slots stored as separate
    /// numbered fields instead of lists, so each slot keeps its position. An empty slot is simply
    /// 0, which is left off the wire.
    /// </summary>
    public MsgExplorationSubData() {}
    
    /// <summary>
    /// Slots 1 through 5 use field numbers 1 through 5, so a reader that matches slots by field
    /// number sees them in the same order.
    /// </summary>
    private uint _reward_uid1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_uid1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid1
    {
      get { return _reward_uid1; }
      set { _reward_uid1 = value; }
    }

    private uint _reward_uid2;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_uid2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid2
    {
      get { return _reward_uid2; }
      set { _reward_uid2 = value; }
    }

    private uint _reward_uid3;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_uid3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid3
    {
      get { return _reward_uid3; }
      set { _reward_uid3 = value; }
    }

    private uint _reward_uid4;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_uid4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid4
    {
      get { return _reward_uid4; }
      set { _reward_uid4 = value; }
    }

    private uint _reward_uid5;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward_uid5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_uid5
    {
      get { return _reward_uid5; }
      set { _reward_uid5 = value; }
    }

    /// <summary>
    /// The recommendation slots continue the numbering at fields 6 through 10, directly after the
    /// reward slots.
    /// </summary>
    private uint _recomd_starmon1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"recomd_starmon1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recomd_starmon1
    {
      get { return _recomd_starmon1; }
      set { _recomd_starmon1 = value; }
    }

    private uint _recomd_starmon2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"recomd_starmon2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recomd_starmon2
    {
      get { return _recomd_starmon2; }
      set { _recomd_starmon2 = value; }
    }

    private uint _recomd_starmon3;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"recomd_starmon3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recomd_starmon3
    {
      get { return _recomd_starmon3; }
      set { _recomd_starmon3 = value; }
    }

    private uint _recomd_starmon4;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"recomd_starmon4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recomd_starmon4
    {
      get { return _recomd_starmon4; }
      set { _recomd_starmon4 = value; }
    }

    private uint _recomd_starmon5;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"recomd_starmon5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recomd_starmon5
    {
      get { return _recomd_starmon5; }
      set { _recomd_starmon5 = value; }
    }

    /// <summary>
    /// A 0 here is indistinguishable from an absent field. Whatever rule gives 0 a meaning is not
    /// expressed in this class.
    /// </summary>
    private uint _open_condition;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"open_condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint open_condition
    {
      get { return _open_condition; }
      set { _open_condition = value; }
    }

    /// <summary>
    /// This uid sits at field 12, not 1. Other messages in this set put uid at field 1, so field
    /// numbers must not be copied from one class to another.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _use_energy;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"use_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint use_energy
    {
      get { return _use_energy; }
      set { _use_energy = value; }
    }

    /// <summary>
    /// Initialised to the empty string to match its DefaultValue. An empty string is therefore not
    /// written, and a missing field reads back as "" rather than null.
    /// </summary>
    private string _continent_title_name_str = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"continent_title_name_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string continent_title_name_str
    {
      get { return _continent_title_name_str; }
      set { _continent_title_name_str = value; }
    }

    private string _continent_title_image = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"continent_title_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string continent_title_image
    {
      get { return _continent_title_image; }
      set { _continent_title_image = value; }
    }

    /// <summary>
    /// difficulty and continent are plain uints at fields 16 and 17. By contrast, the continent
    /// field in MsgExplorationStartAddedRate and MsgExplorationRewardTable is a string.
    /// </summary>
    private uint _difficulty;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }

    private uint _continent;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"continent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint continent
    {
      get { return _continent; }
      set { _continent = value; }
    }
  
    /// <summary>
    /// Keeps unknown fields for this record exactly as MsgClanBuffItem's slot does.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgExplorationStartAddedRate")]
  public partial class MsgExplorationStartAddedRate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A row of numeric settings keyed by uid. Nothing in this class checks how its values relate
    /// to one another, such as reward_min against reward_max.
    /// </summary>
    public MsgExplorationStartAddedRate() {}
    
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// A string at field 2, so its wire type is length-delimited. A peer that sends continent as a
    /// number at this field would not match this contract.
    /// </summary>
    private string _continent = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"continent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string continent
    {
      get { return _continent; }
      set { _continent = value; }
    }

    private uint _time_min;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time_min
    {
      get { return _time_min; }
      set { _time_min = value; }
    }

    /// <summary>
    /// The three itemcheck_lucky fields take fields 4 to 6. Each one defaults to 0 and is omitted
    /// at that value.
    /// </summary>
    private uint _itemcheck_lucky_1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemcheck_lucky_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemcheck_lucky_1
    {
      get { return _itemcheck_lucky_1; }
      set { _itemcheck_lucky_1 = value; }
    }

    private uint _itemcheck_lucky_2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"itemcheck_lucky_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemcheck_lucky_2
    {
      get { return _itemcheck_lucky_2; }
      set { _itemcheck_lucky_2 = value; }
    }

    private uint _itemcheck_lucky_3;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemcheck_lucky_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemcheck_lucky_3
    {
      get { return _itemcheck_lucky_3; }
      set { _itemcheck_lucky_3 = value; }
    }

    /// <summary>
    /// reward_min and reward_max are independent fields. A min larger than the max is accepted as
    /// is, since no code here compares them.
    /// </summary>
    private uint _reward_min;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reward_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_min
    {
      get { return _reward_min; }
      set { _reward_min = value; }
    }

    private uint _reward_max;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reward_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_max
    {
      get { return _reward_max; }
      set { _reward_max = value; }
    }

    /// <summary>
    /// Zero is the default and is not sent, like the other counts in this row.
    /// </summary>
    private uint _luckyitem_max;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"luckyitem_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint luckyitem_max
    {
      get { return _luckyitem_max; }
      set { _luckyitem_max = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgExplorationRewardTable")]
  public partial class MsgExplorationRewardTable : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Links a uid and continent to three float drop probabilities. The floats are stored as given,
    /// with no check that they fall in 0 to 1 or that they sum to any total.
    /// </summary>
    public MsgExplorationRewardTable() {}
    
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private string _continent = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"continent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string continent
    {
      get { return _continent; }
      set { _continent = value; }
    }

    /// <summary>
    /// A uint count that is omitted when 0.
    /// </summary>
    private uint _recomd_mon_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recomd_mon_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recomd_mon_count
    {
      get { return _recomd_mon_count; }
      set { _recomd_mon_count = value; }
    }

    /// <summary>
    /// Nested enum numbered from 1 to 4. No field of this class has this type; it only names grade
    /// levels next to the matching drop-probability fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ExplorationGrade")]
    public enum ExplorationGrade
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Low", Value=1)]
      Low = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Middle", Value=2)]
      Middle = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"High", Value=3)]
      High = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Lucky", Value=4)]
      Lucky = 4
    }
  
    /// <summary>
    /// Each probability costs five bytes when non-zero, counting one key byte and four data bytes.
    /// A probability of exactly 0 is not written and reads back as 0.
    /// </summary>
    private float _low_drop_prob;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"low_drop_prob", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float low_drop_prob
    {
      get { return _low_drop_prob; }
      set { _low_drop_prob = value; }
    }

    private float _mid_drop_prob;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mid_drop_prob", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mid_drop_prob
    {
      get { return _mid_drop_prob; }
      set { _mid_drop_prob = value; }
    }

    private float _high_drop_prob;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"high_drop_prob", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float high_drop_prob
    {
      get { return _high_drop_prob; }
      set { _high_drop_prob = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPayBackData")]
  public partial class MsgPayBackData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Describes one pay-back window by three dates plus a list of reward conditions.
    /// </summary>
    public MsgPayBackData() {}
    
    /// <summary>
    /// Declared before uid but bound to field 5. The tag number, not the order of declaration,
    /// identifies the field on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgPayBackConditionData> _rewards = new global::System.Collections.Generic.List<MsgPayBackConditionData>();
    /// <summary>
    /// Each condition goes out as a nested MsgPayBackConditionData under field 5. An empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgPayBackConditionData> rewards
    {
      get { return _rewards; }
    }
  
    /// <summary>
    /// Field 1, omitted when 0.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// open_date, close_date and reward_date are separate varint ulongs at fields 2 to 4. No
    /// ordering between them is enforced here.
    /// </summary>
    private ulong _open_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date
    {
      get { return _open_date; }
      set { _open_date = value; }
    }

    private ulong _close_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"close_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong close_date
    {
      get { return _close_date; }
      set { _close_date = value; }
    }

    private ulong _reward_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong reward_date
    {
      get { return _reward_date; }
      set { _reward_date = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPayBackConditionData")]
  public partial class MsgPayBackConditionData : global::ProtoBuf.IExtensible
  {
    public MsgPayBackConditionData() {}
    
    /// <summary>
    /// Pairs a reward id with a count at fields 1 and 2. Both default to 0 and are skipped at that
    /// value.
    /// </summary>
    private uint _reward;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    private uint _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// The two flags are bools that are only written when true, so a false flag and a missing flag
    /// read back the same.
    /// </summary>
    private bool _is_monster;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_monster
    {
      get { return _is_monster; }
      set { _is_monster = value; }
    }

    private bool _is_special;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_special", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_special
    {
      get { return _is_special; }
      set { _is_special = value; }
    }

    /// <summary>
    /// A float threshold sent as four fixed bytes. Float precision applies: for example, 0.1 is
    /// stored as the nearest single-precision value, not exactly 0.1.
    /// </summary>
    private float _condition;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    /// <summary>
    /// A separate uint threshold at field 6, kept alongside the float condition rather than derived
    /// from it. Nothing here keeps the two in step.
    /// </summary>
    private uint _condition_kr;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"condition_kr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint condition_kr
    {
      get { return _condition_kr; }
      set { _condition_kr = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserPayBackData")]
  public partial class MsgUserPayBackData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds one repeated list of bools and no other fields.
    /// </summary>
    public MsgUserPayBackData() {}
    
    /// <summary>
    /// Exposed only through a getter and appended to when deserialized, like the other lists.
    /// Because the field is not packed, each bool costs two bytes: one key byte and one value byte.
    /// </summary>
    private readonly global::System.Collections.Generic.List<bool> _status = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(1, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> status
    {
      get { return _status; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserPaymentData")]
  public partial class MsgUserPaymentData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps a float amount and a uint amount_kr side by side; neither is computed from the other
    /// in this class.
    /// </summary>
    public MsgUserPaymentData() {}
    
    /// <summary>
    /// Single-precision, so large totals lose cents. For example, 16777217 cannot be represented
    /// exactly and is stored as 16777216.
    /// </summary>
    private float _amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    /// <summary>
    /// Varint-encoded, so small values stay short. For example, 100 takes one data byte, while 300
    /// takes two (0xAC 0x02).
    /// </summary>
    private uint _amount_kr;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount_kr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint amount_kr
    {
      get { return _amount_kr; }
      set { _amount_kr = value; }
    }
  
    /// <summary>
    /// Holds unknown fields for this message in the same way as the other classes' extension slots.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
