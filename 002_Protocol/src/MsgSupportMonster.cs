/*
 * Carries a support monster's id, monster uid, level and grade for protobuf-net; the three uints
 * are fixed32 and the grade is a varint enum.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSupportMonster")]
  public partial class MsgSupportMonster : global::ProtoBuf.IExtensible
  {
    public MsgSupportMonster() {}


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
    /// <summary>
    /// As fixed32, the level always takes four data bytes, even for level 1. Changing the
    /// DataFormat would change the wire type and break peers reading tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lev
    {
      get { return _lev; }
      set { _lev = value; }
    }

    /// <summary>
    /// The initializer and DefaultValue must stay equal. A Normal grade is never written, so a
    /// reader relies on its own initializer to produce Normal.
    /// </summary>
    private MonsterGrade _grade = MonsterGrade.Normal;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterGrade.Normal)]
    public MonsterGrade grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
