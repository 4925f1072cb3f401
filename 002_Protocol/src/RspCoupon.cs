/*
 * Protobuf-net contract with one optional unsigned 32-bit debug_code under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCoupon")]
  public partial class RspCoupon : global::ProtoBuf.IExtensible
  {
    public RspCoupon() {}

    /// <summary>
    /// Written as a varint; zero equals the DefaultValue and is omitted, so a reply without tag 1
    /// reads as code zero.
    /// </summary>
    private uint _debug_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"debug_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint debug_code
    {
      get { return _debug_code; }
      set { _debug_code = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
