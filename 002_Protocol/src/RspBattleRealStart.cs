/*
 * Empty protobuf reply that serializes to zero bytes; any fields it does not declare are preserved
 * through IExtensible.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBattleRealStart")]
  public partial class RspBattleRealStart : global::ProtoBuf.IExtensible
  {
    public RspBattleRealStart() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
