namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStageMonster")]
  public partial class MsgStageMonster : global::ProtoBuf.IExtensible
  {
    public MsgStageMonster() {}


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

    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    private uint _lev;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lev
    {
      get { return _lev; }
      set { _lev = value; }
    }

    private MonsterGrade _grade = MonsterGrade.Normal;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterGrade.Normal)]
    public MonsterGrade grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    private float _hp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float hp
    {
      get { return _hp; }
      set { _hp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
