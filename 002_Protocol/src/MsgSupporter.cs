/*
 * Describes a supporter for protobuf-net with a grade, a stat weight type and a level, all varint
 * encoded.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSupporter")]
  public partial class MsgSupporter : global::ProtoBuf.IExtensible
  {
    public MsgSupporter() {}

    /// <summary>
    /// There is no initializer, so a new instance holds default(MonsterGrade), the enum's zero
    /// value. That matches the DefaultValue, so the zero value is never written.
    /// </summary>
    private MonsterGrade _monster_grade;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterGrade))]
    public MonsterGrade monster_grade
    {
      get { return _monster_grade; }
      set { _monster_grade = value; }
    }
    /// <summary>
    /// Uses the same default scheme as the grade: the zero value is omitted and is what a reader
    /// gets when tag 2 is absent.
    /// </summary>
    private MonsterStatWeightType _monster_weight_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_weight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterStatWeightType))]
    public MonsterStatWeightType monster_weight_type
    {
      get { return _monster_weight_type; }
      set { _monster_weight_type = value; }
    }
    private uint _monster_lev;
    /// <summary>
    /// Unlike lev in MsgSupportMonster, the level here is a varint, so levels below 128 take a
    /// single byte after the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"monster_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_lev
    {
      get { return _monster_lev; }
      set { _monster_lev = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
