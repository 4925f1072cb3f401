/*
 * Describes one monster a user holds as a protocol buffers message with 35 optional fields,
 * numbered 1 to 35 without gaps. The fields cover identity numbers, stats and their types, rune
 * and equip slots, flags, dates, skill levels and related numbers. Each property reads or writes
 * only its private field, so the class holds no logic and makes no checks. Fields equal to their
 * declared default are left off the wire, and absent fields keep that default when read, so zero
 * and "not sent" cannot be told apart.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserMonster")]
  public partial class MsgUserMonster : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer needs this public parameterless constructor to create an instance before it
    /// fills the fields it reads.
    /// </summary>
    public MsgUserMonster() {}

    /// <summary>
    /// Fields 1 to 3 are three separate numbers: two ulongs and one uint. The class links none of
    /// them, so any matching between them happens outside this message.
    /// </summary>
    private ulong _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    private ulong _user_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }
    /// <summary>
    /// Level and exp (field 11) are separate unsigned varints. Nothing here keeps exp consistent
    /// with lev, and a level of 0 is not written.
    /// </summary>
    private uint _lev;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    /// <summary>
    /// The four stats are floats sent as fixed 4-byte values, so 0.5 and 12345.0 both take 4 bytes.
    /// 0.0 is the default and is skipped, so an unset stat and a stat of 0 read back the same.
    /// </summary>
    private float _attack;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float attack
    {
      get { return _attack; }
      set { _attack = value; }
    }
    private float _defence;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"defence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float defence
    {
      get { return _defence; }
      set { _defence = value; }
    }
    private float _heal;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"heal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float heal
    {
      get { return _heal; }
      set { _heal = value; }
    }
    private float _hp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    /// <summary>
    /// Both stat enums are written as varints of their numeric value. The enum's zero value is the
    /// default and is never sent, so an absent field reads as that zero member.
    /// </summary>
    private MonsterStatType _stat_type;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterStatType))]
    public MonsterStatType stat_type
    {
      get { return _stat_type; }
      set { _stat_type = value; }
    }
    private MonsterStatWeightType _stat_weight_type;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stat_weight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterStatWeightType))]
    public MonsterStatWeightType stat_weight_type
    {
      get { return _stat_weight_type; }
      set { _stat_weight_type = value; }
    }
    private uint _exp;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// The three rune slot ids and the three shapes in fields 15 to 17 pair up only by their
    /// trailing digit. The class does not tie rune_slot_id1 to rune_slot_shape1 or check either. A
    /// slot id of 0 is not written and reads back as 0.
    /// </summary>
    private ulong _rune_slot_id1;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rune_slot_id1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong rune_slot_id1
    {
      get { return _rune_slot_id1; }
      set { _rune_slot_id1 = value; }
    }
    private ulong _rune_slot_id2;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rune_slot_id2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong rune_slot_id2
    {
      get { return _rune_slot_id2; }
      set { _rune_slot_id2 = value; }
    }
    private ulong _rune_slot_id3;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rune_slot_id3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong rune_slot_id3
    {
      get { return _rune_slot_id3; }
      set { _rune_slot_id3 = value; }
    }
    /// <summary>
    /// Each shape is a MonsterRuneSlotShape varint. Its zero member is the default, and that
    /// default is skipped on the wire.
    /// </summary>
    private MonsterRuneSlotShape _rune_slot_shape1;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rune_slot_shape1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterRuneSlotShape))]
    public MonsterRuneSlotShape rune_slot_shape1
    {
      get { return _rune_slot_shape1; }
      set { _rune_slot_shape1 = value; }
    }
    private MonsterRuneSlotShape _rune_slot_shape2;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"rune_slot_shape2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterRuneSlotShape))]
    public MonsterRuneSlotShape rune_slot_shape2
    {
      get { return _rune_slot_shape2; }
      set { _rune_slot_shape2 = value; }
    }
    private MonsterRuneSlotShape _rune_slot_shape3;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"rune_slot_shape3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterRuneSlotShape))]
    public MonsterRuneSlotShape rune_slot_shape3
    {
      get { return _rune_slot_shape3; }
      set { _rune_slot_shape3 = value; }
    }
    /// <summary>
    /// The enum's zero member is the default and is not written. A monster whose grade is that
    /// member carries no field 18.
    /// </summary>
    private MonsterGrade _grade;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterGrade))]
    public MonsterGrade grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    /// <summary>
    /// Only true is written. An unlocked monster and a missing field both read as false.
    /// </summary>
    private bool _locked;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"locked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool locked
    {
      get { return _locked; }
      set { _locked = value; }
    }
    /// <summary>
    /// Both date fields are unsigned varints whose size grows with the value: 1,000,000 takes three
    /// bytes. Nothing here checks that last_battle_date is at or after create_date.
    /// </summary>
    private ulong _create_date;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"create_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong create_date
    {
      get { return _create_date; }
      set { _create_date = value; }
    }
    private ulong _last_battle_date;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"last_battle_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_battle_date
    {
      get { return _last_battle_date; }
      set { _last_battle_date = value; }
    }
    /// <summary>
    /// The two flags are independent bools, and only true is sent for either. Nothing ties
    /// is_support to support_monster_uid being non-zero.
    /// </summary>
    private bool _is_friend;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"is_friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_friend
    {
      get { return _is_friend; }
      set { _is_friend = value; }
    }
    private bool _is_support;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"is_support", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_support
    {
      get { return _is_support; }
      set { _is_support = value; }
    }
    private uint _support_monster_uid;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"support_monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint support_monster_uid
    {
      get { return _support_monster_uid; }
      set { _support_monster_uid = value; }
    }
    private uint _leader_skill_grade;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"leader_skill_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leader_skill_grade
    {
      get { return _leader_skill_grade; }
      set { _leader_skill_grade = value; }
    }
    /// <summary>
    /// The id is a ulong, while pasted_count in field 27 is a uint. Both default to 0 and are
    /// skipped at 0, and the class does not relate one to the other.
    /// </summary>
    private ulong _pasted_user_monster_id;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"pasted_user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong pasted_user_monster_id
    {
      get { return _pasted_user_monster_id; }
      set { _pasted_user_monster_id = value; }
    }
    private uint _pasted_count;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"pasted_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pasted_count
    {
      get { return _pasted_count; }
      set { _pasted_count = value; }
    }
    /// <summary>
    /// A costume number of 0 is the default and is not sent.
    /// </summary>
    private uint _costume_uid;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"costume_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costume_uid
    {
      get { return _costume_uid; }
      set { _costume_uid = value; }
    }
    /// <summary>
    /// The field is signed but written as a plain varint, so any negative value takes ten bytes,
    /// while 1000 takes two.
    /// </summary>
    private long _update_timestamp;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"update_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long update_timestamp
    {
      get { return _update_timestamp; }
      set { _update_timestamp = value; }
    }
    /// <summary>
    /// The three equip slots are ulongs, the same type as MsgUserEquip.id. Each is a separate
    /// optional field, so a slot left at 0 is not written and reads back as 0.
    /// </summary>
    private ulong _equip_id1;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"equip_id1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong equip_id1
    {
      get { return _equip_id1; }
      set { _equip_id1 = value; }
    }
    private ulong _equip_id2;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"equip_id2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong equip_id2
    {
      get { return _equip_id2; }
      set { _equip_id2 = value; }
    }
    private ulong _equip_id3;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"equip_id3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong equip_id3
    {
      get { return _equip_id3; }
      set { _equip_id3 = value; }
    }
    /// <summary>
    /// The two skill levels are separate unsigned varints with no range check here. A level of 0 is
    /// skipped on the wire.
    /// </summary>
    private uint _active_skill_level;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"active_skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint active_skill_level
    {
      get { return _active_skill_level; }
      set { _active_skill_level = value; }
    }
    private uint _default_skill_level;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"default_skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint default_skill_level
    {
      get { return _default_skill_level; }
      set { _default_skill_level = value; }
    }

    /// <summary>
    /// This tag number is 35 in this message. Tag numbers are scoped to each message, so
    /// MsgUserGift can use 11 for a field with the same name.
    /// </summary>
    private uint _promise_uid;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"promise_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint promise_uid
    {
      get { return _promise_uid; }
      set { _promise_uid = value; }
    }
    /// <summary>
    /// Keeps fields read from the wire whose numbers this class does not declare, so they survive a
    /// read and a re-write. GetExtensionObject creates the holder only when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
