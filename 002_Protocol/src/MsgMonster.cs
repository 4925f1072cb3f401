/*
 * Describes one monster as a protobuf-net message of 24 fields: fifteen uints, four enums, three
 * strings and two repeated uint lists. The uints are fixed32, the enums are varints, and the
 * strings are length-prefixed UTF-8. Every scalar starts at the same value its DefaultValue
 * attribute names, so a field at that value is not written and comes back as that value when it is
 * absent. Values such as root_monster_uid, first_evolution_monster_uid and evolution_monster_uids
 * are plain uints; nothing in this class resolves them to other objects.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonster")]
  public partial class MsgMonster : global::ProtoBuf.IExtensible
  {
    public MsgMonster() {}


    /// <summary>
    /// Field 1 as fixed32: key 0x0D and then four bytes, so any nonzero uid costs five bytes.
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
    /// The initializer and DefaultValue must name the same member. If they differed, a value equal
    /// to DefaultValue would be skipped on write and then read back as the initializer, so it would
    /// change in transit. Enums go as their numeric value in a varint, and a negative value would
    /// take ten bytes.
    /// </summary>
    private MonsterElementType _element = MonsterElementType.ME_None;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterElementType.ME_None)]
    public MonsterElementType element
    {
      get { return _element; }
      set { _element = value; }
    }

    /// <summary>
    /// The same rule applies here: Normal is both the starting value and the DefaultValue, so a
    /// Normal grade costs no bytes on the wire.
    /// </summary>
    private MonsterGrade _born_grade = MonsterGrade.Normal;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"born_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterGrade.Normal)]
    public MonsterGrade born_grade
    {
      get { return _born_grade; }
      set { _born_grade = value; }
    }

    /// <summary>
    /// ME_EVO1 is both the starting value and the default, so only other evolution values are sent.
    /// </summary>
    private MonsterEvolution _evolution = MonsterEvolution.ME_EVO1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"evolution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterEvolution.ME_EVO1)]
    public MonsterEvolution evolution
    {
      get { return _evolution; }
      set { _evolution = value; }
    }

    /// <summary>
    /// Only the field number 6 identifies this value on the wire, so the C# name can change without
    /// breaking stored or sent data, but the number must stay.
    /// </summary>
    private uint _root_monster_uid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"root_monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint root_monster_uid
    {
      get { return _root_monster_uid; }
      set { _root_monster_uid = value; }
    }

    private uint _first_evolution_monster_uid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"first_evolution_monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint first_evolution_monster_uid
    {
      get { return _first_evolution_monster_uid; }
      set { _first_evolution_monster_uid = value; }
    }

    /// <summary>
    /// The empty initial value matches DefaultValue(""), so an unset resource_name is not sent and
    /// reads back as an empty string rather than null.
    /// </summary>
    private string _resource_name = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"resource_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resource_name
    {
      get { return _resource_name; }
      set { _resource_name = value; }
    }

    private string _base_resource_name = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"base_resource_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string base_resource_name
    {
      get { return _base_resource_name; }
      set { _base_resource_name = value; }
    }

    private uint _leader_skill;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"leader_skill", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leader_skill
    {
      get { return _leader_skill; }
      set { _leader_skill = value; }
    }

    /// <summary>
    /// Fields 11, 12 and 23 are the three beyond values; their numbers do not follow the related
    /// skill fields 22, 21 and 13, and each must keep its own number.
    /// </summary>
    private uint _active_skill_status_effect_beyond;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"active_skill_status_effect_beyond", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint active_skill_status_effect_beyond
    {
      get { return _active_skill_status_effect_beyond; }
      set { _active_skill_status_effect_beyond = value; }
    }

    private uint _default_skill_status_effect_beyond;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"default_skill_status_effect_beyond", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint default_skill_status_effect_beyond
    {
      get { return _default_skill_status_effect_beyond; }
      set { _default_skill_status_effect_beyond = value; }
    }

    private uint _cond_active_skill;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"cond_active_skill", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cond_active_skill
    {
      get { return _cond_active_skill; }
      set { _cond_active_skill = value; }
    }

    /// <summary>
    /// A fixed32 under key 0x75, so any nonzero value costs five bytes; zero is not sent.
    /// </summary>
    private uint _required_soulstone;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"required_soulstone", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint required_soulstone
    {
      get { return _required_soulstone; }
      set { _required_soulstone = value; }
    }

    /// <summary>
    /// DEFAULT is both the starting value and the DefaultValue, so only other stat types are
    /// written.
    /// </summary>
    private MonsterStatType _def_stat_type = MonsterStatType.DEFAULT;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"def_stat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterStatType.DEFAULT)]
    public MonsterStatType def_stat_type
    {
      get { return _def_stat_type; }
      set { _def_stat_type = value; }
    }

    /// <summary>
    /// Field numbers from 16 up need a two-byte key, (16&lt;&lt;3)|5 = 133, so each story_desc
    /// element costs 2 + 4 = 6 bytes and four entries cost 24. The list is read-only and never
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _story_desc = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(16, Name=@"story_desc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> story_desc
    {
      get { return _story_desc; }
    }

    /// <summary>
    /// Elements keep the order in which they were added or read; field 17 also has a two-byte key,
    /// so each element costs six bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _evolution_monster_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(17, Name=@"evolution_monster_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> evolution_monster_uids
    {
      get { return _evolution_monster_uids; }
    }

    /// <summary>
    /// gain_type is a plain uint and not an enum, so it goes out as fixed32 and no set of allowed
    /// values is enforced here.
    /// </summary>
    private uint _gain_type;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"gain_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gain_type
    {
      get { return _gain_type; }
      set { _gain_type = value; }
    }

    private uint _dictionary_order;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"dictionary_order", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dictionary_order
    {
      get { return _dictionary_order; }
      set { _dictionary_order = value; }
    }

    private uint _skill_book_grade;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"skill_book_grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_book_grade
    {
      get { return _skill_book_grade; }
      set { _skill_book_grade = value; }
    }

    /// <summary>
    /// default_skill (21) and active_skill (22) are numbered apart from their beyond fields 12 and
    /// 11; the wire links values only by number, not by how close the names are.
    /// </summary>
    private uint _default_skill;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"default_skill", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint default_skill
    {
      get { return _default_skill; }
      set { _default_skill = value; }
    }

    private uint _active_skill;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"active_skill", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint active_skill
    {
      get { return _active_skill; }
      set { _active_skill = value; }
    }

    private uint _cond_active_skill_status_effect_beyond;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"cond_active_skill_status_effect_beyond", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cond_active_skill_status_effect_beyond
    {
      get { return _cond_active_skill_status_effect_beyond; }
      set { _cond_active_skill_status_effect_beyond = value; }
    }

    /// <summary>
    /// Field 24 is length-delimited with key (24&lt;&lt;3)|2 = 194, which takes two bytes, so a
    /// ten-byte UTF-8 name costs 2 + 1 + 10 = 13 bytes.
    /// </summary>
    private string _first_evolution_resource_name = "";
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"first_evolution_resource_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string first_evolution_resource_name
    {
      get { return _first_evolution_resource_name; }
      set { _first_evolution_resource_name = value; }
    }

    /// <summary>
    /// Keeps fields that this contract does not declare, so a monster that is read and written
    /// again carries them through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
