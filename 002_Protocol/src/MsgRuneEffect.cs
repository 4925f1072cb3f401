/*
 * Describes one rune effect as a protobuf-net message: an element, a probability, an effect type
 * and two value slots, one float and one int. Every field is optional with a zero default, so only
 * the nonzero fields are sent.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRuneEffect")]
  public partial class MsgRuneEffect : global::ProtoBuf.IExtensible
  {
    public MsgRuneEffect() {}


    private MonsterElementType _element;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterElementType))]
    public MonsterElementType element
    {
      get { return _element; }
      set { _element = value; }
    }
    private float _prob;
    /// <summary>
    /// FixedSize on a float is the normal 32-bit encoding, four bytes after the tag whatever the
    /// value. A prob of 0 equals the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prob", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float prob
    {
      get { return _prob; }
      set { _prob = value; }
    }
    private RuneEffectType _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(RuneEffectType))]
    public RuneEffectType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private float _v_float;
    /// <summary>
    /// The two value slots are encoded independently, so a sender may fill either one or both. A
    /// slot holding zero is not written, and the receiver cannot tell it from a slot that was never
    /// set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"v_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float v_float
    {
      get { return _v_float; }
      set { _v_float = value; }
    }
    private int _v_int;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"v_int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int v_int
    {
      get { return _v_int; }
      set { _v_int = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
