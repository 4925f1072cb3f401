/*
 * Protobuf-net request carrying a 64-bit gift id as field 1, with unknown fields kept in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqOpenClanFestivalGift")]
  public partial class ReqOpenClanFestivalGift : global::ProtoBuf.IExtensible
  {
    public ReqOpenClanFestivalGift() {}

    private ulong _gift_id;
    /// <summary>
    /// Unsigned varint field. Because it is optional with a zero default, a gift id of 0 is left
    /// out and decodes back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong gift_id
    {
      get { return _gift_id; }
      set { _gift_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
