/*
 * Protobuf-net request without fields of its own, so it encodes as an empty message; the extension
 * object keeps unrecognised fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReceiveMonsterCaptureDictReward")]
  public partial class ReqReceiveMonsterCaptureDictReward : global::ProtoBuf.IExtensible
  {
    public ReqReceiveMonsterCaptureDictReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
