/*
 * Protobuf contract with no declared fields, so an instance serializes to an empty payload; any
 * unknown fields read in are preserved in extensionObject and re-emitted.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyMonsterCaptureBullet")]
  public partial class ReqBuyMonsterCaptureBullet : global::ProtoBuf.IExtensible
  {
    public ReqBuyMonsterCaptureBullet() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
