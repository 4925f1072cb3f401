/*
 * Protobuf contract carrying one 32-bit costume_uid under tag 1. Unknown fields read in are stored
 * in extensionObject for round-tripping.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyMonsterCostume")]
  public partial class ReqBuyMonsterCostume : global::ProtoBuf.IExtensible
  {
    public ReqBuyMonsterCostume() {}

    /// <summary>
    /// Written as a varint. A value of 0 equals the default and is not sent, so 0 cannot be told
    /// apart from an unset uid.
    /// </summary>
    private uint _costume_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"costume_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costume_uid
    {
      get { return _costume_uid; }
      set { _costume_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
