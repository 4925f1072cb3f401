/*
 * Protobuf contract with no fields, so an instance serializes to zero bytes; unknown fields read
 * into it are held in extensionObject and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBattleRealStart")]
  public partial class ReqBattleRealStart : global::ProtoBuf.IExtensible
  {
    public ReqBattleRealStart() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
