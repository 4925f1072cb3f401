/*
 * Carries four enum-typed values, each a varint with its own default: ME_None, ME_EVO1,
 * Mon_Gender_Type_Male and DEFAULT. A field equal to its default is not written. A reader
 * therefore cannot tell an explicit default from an absent field, and a message with none set has
 * an empty body.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLinkBonusSubTypeValue")]
  public partial class MsgLinkBonusSubTypeValue : global::ProtoBuf.IExtensible
  {
    public MsgLinkBonusSubTypeValue() {}

    private MonsterElementType _element = MonsterElementType.ME_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterElementType.ME_None)]
    public MonsterElementType element
    {
      get { return _element; }
      set { _element = value; }
    }

    private MonsterEvolution _evolution = MonsterEvolution.ME_EVO1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"evolution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterEvolution.ME_EVO1)]
    public MonsterEvolution evolution
    {
      get { return _evolution; }
      set { _evolution = value; }
    }

    /// <summary>
    /// Because Mon_Gender_Type_Male is the default, a male gender never appears on the wire. A
    /// reader gets it back only through the initializer. The initializer and DefaultValue must
    /// therefore keep naming the same member.
    /// </summary>
    private MonsterGenderType _gender = MonsterGenderType.Mon_Gender_Type_Male;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterGenderType.Mon_Gender_Type_Male)]
    public MonsterGenderType gender
    {
      get { return _gender; }
      set { _gender = value; }
    }

    private MonsterStatType _stat_type = MonsterStatType.DEFAULT;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterStatType.DEFAULT)]
    public MonsterStatType stat_type
    {
      get { return _stat_type; }
      set { _stat_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
