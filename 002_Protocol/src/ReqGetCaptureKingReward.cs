/*
 * Protobuf contract with no declared fields; the extension object is its only state, and it holds
 * unknown fields so they can be written again.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetCaptureKingReward")]
  public partial class ReqGetCaptureKingReward : global::ProtoBuf.IExtensible
  {
    public ReqGetCaptureKingReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
