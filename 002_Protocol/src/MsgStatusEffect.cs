/*
 * A protobuf-net message describing one status effect through identifiers, a nested boss trigger,
 * an element, conditions, a probability, a duration, targeting and timing. Six nested enums supply
 * the value sets, and MsgStatusEffectBossSelf also reads the trigger enum. All eighteen tags are
 * optional, and each field is omitted on write while it equals its DefaultValue. Integer fields
 * mix fixed32 (uid, name) with varints (desc, if_cond, if_cond_status_effect, turn, v_int,
 * how_many). None of the nested enums declares a zero member, yet every enum field here starts at
 * zero, so an unset enum field holds an unnamed value.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStatusEffect")]
  public partial class MsgStatusEffect : global::ProtoBuf.IExtensible
  {
    public MsgStatusEffect() {}

    /// <summary>
    /// Only the numbers 1 to 4 travel on the wire; the ProtoEnum Name strings keep each member's
    /// mixed-case spelling exactly as declared.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StatusEffectType")]
    public enum StatusEffectType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"BECOME_DIZZINESS", Value=1)]
      BECOME_DIZZINESS = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"BECOME_SILENCE", Value=2)]
      BECOME_SILENCE = 2,
      /// <summary>
      /// This lower-case name is stored verbatim in ProtoEnum Name, and only its value 3 is
      /// encoded.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"all_attack_target", Value=3)]
      all_attack_target = 3,
      /// <summary>
      /// The name be_hated also appears in StatusEffectSubType with value 2; the two are separate
      /// enums, and their numbers are independent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"be_hated", Value=4)]
      be_hated = 4,
    }

    /// <summary>
    /// Members run 1 to 8 with no zero member, while the where field defaults to 0, which is
    /// therefore never written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StatusEffectWhere")]
    public enum StatusEffectWhere
    {
      [global::ProtoBuf.ProtoEnum(Name=@"PlayerStatic", Value=1)]
      PlayerStatic = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"PlayerTemporary", Value=2)]
      PlayerTemporary = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"SEW_BATTLE", Value=3)]
      SEW_BATTLE = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SEW_TARGET_MY_TEAM", Value=4)]
      SEW_TARGET_MY_TEAM = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"STATUS_EFFECT_WHERE_ENEMY_SIDE_ALIVE", Value=5)]
      STATUS_EFFECT_WHERE_ENEMY_SIDE_ALIVE = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"STATUS_EFFECT_WHERE_OUR_SIDE_ALIVE", Value=6)]
      STATUS_EFFECT_WHERE_OUR_SIDE_ALIVE = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"STEW_ATK_ADD", Value=7)]
      STEW_ATK_ADD = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"STEW_ENCHANT_ADD", Value=8)]
      STEW_ENCHANT_ADD = 8,
    }



    /// <summary>
    /// Twenty-seven members numbered contiguously from 1 to 27; sub_type uses this enum and
    /// defaults to the unnamed 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StatusEffectSubType")]
    public enum StatusEffectSubType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SIDE_EFFECT", Value=1)]
      SIDE_EFFECT = 1,
      /// <summary>
      /// This shares its name with StatusEffectType.be_hated but has the value 2, so converting
      /// between the two enums by number would turn it into BECOME_SILENCE.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"be_hated", Value=2)]
      be_hated = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"be_hated_for_monster", Value=3)]
      be_hated_for_monster = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_add_status", Value=4)]
      status_boss_add_status = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_heal", Value=5)]
      status_boss_heal = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_hit_back", Value=6)]
      status_boss_hit_back = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_not_effective_obstacle", Value=7)]
      status_boss_not_effective_obstacle = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_wall_bash", Value=8)]
      status_boss_wall_bash = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"status_confusion", Value=9)]
      status_confusion = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"status_freeze", Value=10)]
      status_freeze = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"status_paralysis", Value=11)]
      status_paralysis = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"status_sealed", Value=12)]
      status_sealed = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"status_search", Value=13)]
      status_search = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"status_sleep", Value=14)]
      status_sleep = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"status_stun", Value=15)]
      status_stun = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"stun_N_curse_explosion", Value=16)]
      stun_N_curse_explosion = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"N_CriticalsUp", Value=17)]
      N_CriticalsUp = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"N_Curse", Value=18)]
      N_Curse = 18,
      [global::ProtoBuf.ProtoEnum(Name=@"N_CurseExplosion", Value=19)]
      N_CurseExplosion = 19,
      [global::ProtoBuf.ProtoEnum(Name=@"N_DeterminedDeath", Value=20)]
      N_DeterminedDeath = 20,
      [global::ProtoBuf.ProtoEnum(Name=@"N_PassiveReduceDamage", Value=21)]
      N_PassiveReduceDamage = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"N_Penetrate_Up", Value=22)]
      N_Penetrate_Up = 22,
      [global::ProtoBuf.ProtoEnum(Name=@"N_Persistent_Attack", Value=23)]
      N_Persistent_Attack = 23,
      [global::ProtoBuf.ProtoEnum(Name=@"N_ProtectTarget", Value=24)]
      N_ProtectTarget = 24,
      [global::ProtoBuf.ProtoEnum(Name=@"N_Provoke", Value=25)]
      N_Provoke = 25,
      [global::ProtoBuf.ProtoEnum(Name=@"N_ReduceDamage", Value=26)]
      N_ReduceDamage = 26,
      [global::ProtoBuf.ProtoEnum(Name=@"N_ResistDown", Value=27)]
      N_ResistDown = 27
    }

    /// <summary>
    /// Read by MsgStatusEffectBossSelf.cond, which starts at cond_hit rather than at zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StatusEffectTriggerCond")]
    public enum StatusEffectTriggerCond
    {
      [global::ProtoBuf.ProtoEnum(Name=@"cond_hit", Value=1)]
      cond_hit = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"cond_ongoning", Value=2)]
      cond_ongoning = 2
    }

    /// <summary>
    /// Two members, our as 1 and enemy as 2; target_team defaults to 0, which names neither.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Target_Team")]
    public enum Target_Team
    {
      [global::ProtoBuf.ProtoEnum(Name=@"our", Value=1)]
      our = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"enemy", Value=2)]
      enemy = 2
    }

    /// <summary>
    /// This enum types how_to_find, with self as 1 and random as 2; an unset field holds 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Fine_Type")]
    public enum Fine_Type
    {
      [global::ProtoBuf.ProtoEnum(Name=@"self", Value=1)]
      self = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"random", Value=2)]
      random = 2
    }

    /// <summary>
    /// turn_start is 1 and turn_end is 2; timing_option defaults to 0 and is then omitted on write.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Timing_Option")]
    public enum Timing_Option
    {
      [global::ProtoBuf.ProtoEnum(Name=@"turn_start", Value=1)]
      turn_start = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"turn_end", Value=2)]
      turn_end = 2
    }

    /// <summary>
    /// uid and name are fixed32, so each nonzero value takes four payload bytes and 0 is not
    /// written.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// The nested MsgStatusEffectBossSelf sits under tag 3. Null means absent and writes nothing,
    /// so readers must handle null. When it is present, it is written as a length-delimited
    /// sub-message, which is empty if all of its own fields sit at their defaults.
    /// </summary>
    private MsgStatusEffectBossSelf _boss_self = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_self", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStatusEffectBossSelf boss_self
    {
      get { return _boss_self; }
      set { _boss_self = value; }
    }
    /// <summary>
    /// desc, if_cond and if_cond_status_effect are uints written as varints, unlike uid and name; a
    /// value of 300 therefore takes two payload bytes instead of four.
    /// </summary>
    private uint _desc;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// The field starts at the zero value of MonsterElementType, which is also its skip value.
    /// </summary>
    private MonsterElementType _element;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterElementType))]
    public MonsterElementType element
    {
      get { return _element; }
      set { _element = value; }
    }
    private uint _if_cond;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"if_cond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint if_cond
    {
      get { return _if_cond; }
      set { _if_cond = value; }
    }
    private uint _if_cond_status_effect;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"if_cond_status_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint if_cond_status_effect
    {
      get { return _if_cond_status_effect; }
      set { _if_cond_status_effect = value; }
    }
    /// <summary>
    /// A fixed 32-bit float; 0.0 is the skip value, so a prob of 0 is never written.
    /// </summary>
    private float _prob;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"prob", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float prob
    {
      get { return _prob; }
      set { _prob = value; }
    }
    /// <summary>
    /// Defaults to 0, which StatusEffectSubType leaves unnamed because its members run from 1 to
    /// 27, so a message decoded without tag 9 carries that unnamed 0.
    /// </summary>
    private MsgStatusEffect.StatusEffectSubType _sub_type;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sub_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgStatusEffect.StatusEffectSubType))]
    public MsgStatusEffect.StatusEffectSubType sub_type
    {
      get { return _sub_type; }
      set { _sub_type = value; }
    }
    /// <summary>
    /// A varint uint, so a turn of 3 writes one payload byte, and 0 is omitted.
    /// </summary>
    private uint _turn;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint turn
    {
      get { return _turn; }
      set { _turn = value; }
    }
    /// <summary>
    /// Defaults to 0 like sub_type, while StatusEffectType names only the values 1 to 4.
    /// </summary>
    private MsgStatusEffect.StatusEffectType _type;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgStatusEffect.StatusEffectType))]
    public MsgStatusEffect.StatusEffectType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// v_float and v_int are separate tags, 12 and 13, with independent defaults, so both can be
    /// set at once and each is dropped only when it is 0.
    /// </summary>
    private float _v_float;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"v_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float v_float
    {
      get { return _v_float; }
      set { _v_float = value; }
    }
    /// <summary>
    /// An int written as a varint: a negative value such as -1 takes ten payload bytes, while a
    /// positive one such as 50 takes one.
    /// </summary>
    private int _v_int;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"v_int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int v_int
    {
      get { return _v_int; }
      set { _v_int = value; }
    }
    /// <summary>
    /// Named values run from 1 to 8; an unset where is 0 and is left off the wire.
    /// </summary>
    private MsgStatusEffect.StatusEffectWhere _where;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"where", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgStatusEffect.StatusEffectWhere))]
    public MsgStatusEffect.StatusEffectWhere where
    {
      get { return _where; }
      set { _where = value; }
    }
    /// <summary>
    /// Holds our (1) or enemy (2); the default 0 matches neither and is not written.
    /// </summary>
    private MsgStatusEffect.Target_Team _target_team;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"target_team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgStatusEffect.Target_Team))]
    public MsgStatusEffect.Target_Team target_team
    {
      get { return _target_team; }
      set { _target_team = value; }
    }
    /// <summary>
    /// A signed varint: negative counts cost ten bytes, and 0 is skipped.
    /// </summary>
    private int _how_many;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"how_many", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int how_many
    {
      get { return _how_many; }
      set { _how_many = value; }
    }
    /// <summary>
    /// Typed as Fine_Type, with self as 1 and random as 2; it is 0 when unset.
    /// </summary>
    private MsgStatusEffect.Fine_Type _how_to_find;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"how_to_find", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgStatusEffect.Fine_Type))]
    public MsgStatusEffect.Fine_Type how_to_find
    {
      get { return _how_to_find; }
      set { _how_to_find = value; }
    }
    /// <summary>
    /// Holds turn_start (1) or turn_end (2); the unset value 0 is omitted on write.
    /// </summary>
    private MsgStatusEffect.Timing_Option _timing_option;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"timing_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgStatusEffect.Timing_Option))]
    public MsgStatusEffect.Timing_Option timing_option
    {
      get { return _timing_option; }
      set { _timing_option = value; }
    }
    /// <summary>
    /// Stores data under tags this class does not declare, such as 19, so it is kept and written
    /// back when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
