/*
 * Holds one named setting as a protobuf-net message: a string key and six value slots of different
 * types, ranging from an int to an embedded price. Each slot is encoded on its own, and a slot
 * equal to its default (zero, false, the default string or null) is left out, so the receiver sees
 * only the slots that hold something. Nothing here ties a key to a particular slot, and any mix of
 * slots is accepted.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetting")]
  public partial class MsgSetting : global::ProtoBuf.IExtensible
  {
    public MsgSetting() {}


    /// <summary>
    /// Strings are sent as length-prefixed UTF-8, and a key equal to the declared default is not
    /// written.
    /// </summary>
    private string _key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }

    private int _v_int;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"v_int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int v_int
    {
      get { return _v_int; }
      set { _v_int = value; }
    }

    private float _v_float;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"v_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float v_float
    {
      get { return _v_float; }
      set { _v_float = value; }
    }

    private uint _v_uid;
    /// <summary>
    /// v_uid is a fixed32 while v_int is a varint, so the two slots are encoded differently on the
    /// wire even when they hold the same number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"v_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint v_uid
    {
      get { return _v_uid; }
      set { _v_uid = value; }
    }

    private string _v_str = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"v_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string v_str
    {
      get { return _v_str; }
      set { _v_str = value; }
    }

    private bool _v_bool;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"v_bool", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool v_bool
    {
      get { return _v_bool; }
      set { _v_bool = value; }
    }

    private MsgPrice _v_price;
    /// <summary>
    /// Unlike the scalar slots, v_price starts null, so a missing tag 7 gives null rather than an
    /// empty price object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"v_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice v_price
    {
      get { return _v_price; }
      set { _v_price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
