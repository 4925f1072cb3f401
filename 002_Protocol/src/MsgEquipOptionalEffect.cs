/*
 * Carries one optional effect entry as a protobuf message: two fixed-width numbers, a list of ints
 * and a list of floats. protobuf-net reads and writes the properties by their tag numbers 1 to 4,
 * and keeps any tag it does not recognize in the extension object so that tag goes back out when
 * the message is written again.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEquipOptionalEffect")]
  public partial class MsgEquipOptionalEffect : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates an instance through this parameterless constructor, then fills its
    /// properties from the stream.
    /// </summary>
    public MsgEquipOptionalEffect() {}


    /// <summary>
    /// Written as fixed32, so any nonzero value costs four bytes plus a one-byte tag. A 0 equals
    /// the declared default and is left out of the stream entirely.
    /// </summary>
    private uint _idx;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idx
    {
      get { return _idx; }
      set { _idx = value; }
    }

    private uint _effect;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effect", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint effect
    {
      get { return _effect; }
      set { _effect = value; }
    }

    /// <summary>
    /// The list is created once and never replaced, and protobuf-net appends decoded elements to
    /// it. An empty list writes nothing. Elements are varints, so 5 takes one byte while -1 takes
    /// ten.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _v_int = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"v_int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> v_int
    {
      get { return _v_int; }
    }

    /// <summary>
    /// Each float goes out as its own four-byte fixed32 entry, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _v_float = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(4, Name=@"v_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> v_float
    {
      get { return _v_float; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
