/*
 * Describes one reward as a protobuf-net message with three optional fields: a signed type code
 * and two fixed32 values, uid and amount. Zero values are not written, and absent tags read back
 * as zero, so an all-zero reward encodes to nothing.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReward")]
  public partial class MsgReward : global::ProtoBuf.IExtensible
  {
    public MsgReward() {}


    private int _reward_type;
    /// <summary>
    /// reward_type is a signed int sent as a plain varint, so a negative value takes ten bytes on
    /// the wire, while a value from 0 to 127 fits in one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_type
    {
      get { return _reward_type; }
      set { _reward_type = value; }
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _amount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
