/*
 * Protobuf contract carrying one 64-bit battle_id under tag 1. Unknown fields are preserved in
 * extensionObject and written back on serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCVCBattleUsedMonsterSlot")]
  public partial class ReqCVCBattleUsedMonsterSlot : global::ProtoBuf.IExtensible
  {
    public ReqCVCBattleUsedMonsterSlot() {}

    /// <summary>
    /// Varint-encoded and skipped when 0, which equals the default. A receiver therefore sees a
    /// missing tag, not an explicit zero.
    /// </summary>
    private ulong _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
