/*
 * Pairs a template uid with a msg number, both fixed32, for protobuf transport.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGiftTemplate")]
  public partial class MsgGiftTemplate : global::ProtoBuf.IExtensible
  {
    public MsgGiftTemplate() {}


    /// <summary>
    /// Fixed32 at tag 1. A uid of 0 is omitted.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Writes four data bytes at tag 2 whenever it is nonzero. A msg of 0 never reaches the stream
    /// and reads back as 0.
    /// </summary>
    private uint _msg;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
