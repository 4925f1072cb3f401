/*
 * Describes one entry: a uid and an amount, both fixed 32-bit, plus a DataType of Monster, Item or
 * Currency written as a varint.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRandomItem")]
  public partial class MsgRandomItem : global::ProtoBuf.IExtensible
  {
    public MsgRandomItem() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _amount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    /// <summary>
    /// Starts at Monster, which is also the skipped default. Monster entries never write tag 3, and
    /// a reader without tag 3 gets Monster.
    /// </summary>
    private DataType _type = DataType.Monster;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataType.Monster)]
    public DataType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Declared after the field that uses it, which C# allows. Values 1 to 3 are the wire values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DataType")]
    public enum DataType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"Monster", Value=1)]
      Monster = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"Item", Value=2)]
      Item = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"Currency", Value=3)]
      Currency = 3
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
