/*
 * Declares nothing to serialize, so protobuf-net writes an empty body apart from any kept unknown
 * fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetCaptureKingReward")]
  public partial class RspGetCaptureKingReward : global::ProtoBuf.IExtensible
  {
    public RspGetCaptureKingReward() {}


    /// <summary>
    /// Null until an unknown tag is read, then created on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
