/*
 * Protobuf-net request holding a 64-bit gift id and a 32-bit monster uid. Both are optional, and
 * zero values are left out of the encoded message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReceiveUserGift")]
  public partial class ReqReceiveUserGift : global::ProtoBuf.IExtensible
  {
    public ReqReceiveUserGift() {}

    private ulong _gift_id;
    /// <summary>
    /// Field 1 is a ulong varint. An id of 0 matches the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong gift_id
    {
      get { return _gift_id; }
      set { _gift_id = value; }
    }
    private uint _monster_uid;
    /// <summary>
    /// Field 2 is an unsigned varint. When it is absent it reads as 0, so a sent 0 and no value
    /// look the same.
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
