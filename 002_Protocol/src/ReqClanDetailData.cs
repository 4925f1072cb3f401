/*
 * Protobuf contract carrying a single 64-bit clan_id under tag 1. Unknown fields are stored in
 * extensionObject for round-tripping.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqClanDetailData")]
  public partial class ReqClanDetailData : global::ProtoBuf.IExtensible
  {
    public ReqClanDetailData() {}

    /// <summary>
    /// Sent as a varint only when non-zero. A zero id equals the default, so it reads back the same
    /// as an unset one.
    /// </summary>
    private ulong _clan_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong clan_id
    {
      get { return _clan_id; }
      set { _clan_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
