/*
 * A protobuf-net message for one monster entry: fixed32 identifiers and a level, a grade enum,
 * three float stats, three flags and a repeated uint list. Every scalar is optional and omitted
 * while it equals its DefaultValue, so defaults round-trip without appearing on the wire. The
 * nested scale-mode enum is declared here, but no field in this message is typed with it. A
 * read-only alias exposes monster_uid under a second name without adding anything to the wire
 * format.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStageMonster")]
  public partial class MsgStageMonster : global::ProtoBuf.IExtensible
  {
    public MsgStageMonster() {}


    /// <summary>
    /// The members start at 1 and there is no zero member, so default(MonsterCustomScaleMode) is a
    /// value with no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MonsterCustomScaleMode")]
    public enum MonsterCustomScaleMode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SCALE", Value=1)]
      SCALE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_VALUE", Value=2)]
      ADD_VALUE = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"FIXED_VALUE", Value=3)]
      FIXED_VALUE = 3
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// The alias property further down returns this value, so assigning here changes what the alias
    /// reports.
    /// </summary>
    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    /// <summary>
    /// Fixed32 always spends four payload bytes, so a level of 30 costs as much as the largest
    /// uint.
    /// </summary>
    private uint _lev;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lev
    {
      get { return _lev; }
      set { _lev = value; }
    }

    /// <summary>
    /// Normal is both the initializer and the skip value: a Normal monster writes nothing for tag
    /// 4, and a stream lacking tag 4 reads as Normal.
    /// </summary>
    private MonsterGrade _grade = MonsterGrade.Normal;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterGrade.Normal)]
    public MonsterGrade grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    /// <summary>
    /// Under fixed size, floats go on the wire as 32-bit IEEE values, and 0.0 is skipped; defence
    /// and hp behave the same way.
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

    private float _hp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float hp
    {
      get { return _hp; }
      set { _hp = value; }
    }

    /// <summary>
    /// DefaultValue(false) and default(bool) name the same value, so for tags 8, 10 and 11 only
    /// true is ever written.
    /// </summary>
    private bool _is_rare;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_rare", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_rare
    {
      get { return _is_rare; }
      set { _is_rare = value; }
    }

    /// <summary>
    /// This list works like the other repeated fields: it has only a getter, is filled by adding
    /// items, and writes one tag 9 plus 4 bytes per element without packing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _boss_skills = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(9, Name=@"boss_skills", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> boss_skills
    {
      get { return _boss_skills; }
    }

    private bool _capturable;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"capturable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool capturable
    {
      get { return _capturable; }
      set { _capturable = value; }
    }

    private bool _is_boss;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_boss
    {
      get { return _is_boss; }
      set { _is_boss = value; }
    }

    /// <summary>The monster_uid under the name the monster dictionary reads.</summary>
    public uint monster
    {
      // This is not a ProtoMember, so protobuf-net neither writes nor reads it; it always reflects
      // the current monster_uid.
      get { return monster_uid; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
