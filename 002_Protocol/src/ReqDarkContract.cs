/*
 * Protobuf contract that pairs two optional unsigned ids, contract_uid at tag 1 and monster_uid at
 * tag 2. Each is varint-encoded and independent of the other, and unknown fields go to the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDarkContract")]
  public partial class ReqDarkContract : global::ProtoBuf.IExtensible
  {
    public ReqDarkContract() {}

    private uint _contract_uid;
    /// <summary>
    /// Fields are identified on the wire by their tag numbers, not by the order of the properties,
    /// so changing a number breaks compatibility with existing peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contract_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contract_uid
    {
      get { return _contract_uid; }
      set { _contract_uid = value; }
    }
    private uint _monster_uid;
    /// <summary>
    /// As with contract_uid, a 0 here is omitted, so a message with both ids at 0 serializes to
    /// zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
